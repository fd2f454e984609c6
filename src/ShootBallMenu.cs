using UnityEngine;

/// <summary>
/// Main menu ball: a tap on the menu, not on a UI element, throws a copy of the ball while MenuShoot
/// is true. MainMenuManager turns it off around the settings panel and scene changes.
/// </summary>
public class ShootBallMenu : MonoBehaviour {
	public static bool MenuShoot;
	public GameObject Ball;
	public Vector3 ThrowVelocity = new Vector3(0, 8, 6);

	void Start () {
		MenuShoot = true;
	}

	void Update () {
		if(MenuShoot && Input.GetMouseButtonDown(0) && !UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId)){
			GameObject ball = Instantiate(Ball, Ball.transform.position, Ball.transform.rotation);
			ball.GetComponent<Rigidbody>().velocity = ThrowVelocity;
		}
	}
}
