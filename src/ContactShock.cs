using UnityEngine;

/// <summary>
/// The flash when a factory item is picked: it flies from the marble along a direction and
/// removes itself.
/// </summary>
public class ContactShock : MonoBehaviour
{
	private const float cTimeLife = 0.5f;

	private Vector3 vel;

	public void Init(Vector3 _pos, float _speed, Vector3 _dir)
	{
		transform.position = _pos;
		vel = _dir.normalized * _speed;
		Destroy(gameObject, cTimeLife);
	}

	void Update()
	{
		transform.position += vel * Time.deltaTime;
	}
}
