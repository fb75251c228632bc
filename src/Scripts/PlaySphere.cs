using UnityEngine;

public class PlaySphere : MonoBehaviour
{
    public string animSphere;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Called every frame; Play does not rewind a clip that is already playing.
        animation.Play(animSphere);       
    }
}
