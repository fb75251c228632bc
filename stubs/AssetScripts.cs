// Stand-ins for asset scripts that are not in the repo: CharacterMotor and FPSInputController (Unity's
// standard-asset character controller), GunHanddle, Gun and AS_BulletHiter (the sniper-rifle kit).
// Bare MonoBehaviours: the scripts only switch them off and on. No movement, shooting or hits.
using UnityEngine;

public class CharacterMotor : MonoBehaviour { }
public class FPSInputController : MonoBehaviour { }
public class GunHanddle : MonoBehaviour { }
public class Gun : MonoBehaviour { }
public class AS_BulletHiter : MonoBehaviour { }
