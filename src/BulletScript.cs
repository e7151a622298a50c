using UnityEngine;

/// <summary>
/// A fired bullet.
/// </summary>
public class BulletScript : MonoBehaviour
{
    public void SetStartPosition(Vector3 position)
    {
        transform.position = position;
    }
}
