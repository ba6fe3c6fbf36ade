// Stand-in for the shooter kit's bullet (not the kit's code): only its type is used, in AS_BulletHiter.OnHit.
using UnityEngine;

public class AS_Bullet : MonoBehaviour
{
}
