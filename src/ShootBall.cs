using UnityEngine;

/// <summary>
/// On the camera of the tutorial and of every level. While the finger is held it aims at the held
/// point and the power grows with the hold time up to MaxPower; lifting the finger throws a hoop.
/// </summary>
public class ShootBall : MonoBehaviour {
	public GameManager TheGameManager;
	public float PowerPerSecond = 10f;
	public float MaxPower = 20f;
	public Vector3 AimPoint;
	public float Power;
	private bool PressCanShoot;

	void Update () {
		// Only a press that began while shooting was allowed, and not over a UI element, fires on
		// release. The tutorial fires its scripted first shot itself through ShootHoop1.
		if(Input.GetMouseButtonDown(0)){
			Power = 0;
			PressCanShoot = !UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) && UIManager.CanShootHoops && !TheGameManager.TutorialCantShoot && !TheGameManager.TutorialShootHoop && GameManager.HoopsThisLevelGlobal > 0;
		}
		if(Input.GetMouseButton(0)){
			AimPoint = Input.mousePosition;
			Power = Mathf.Min(Power + PowerPerSecond * Time.deltaTime, MaxPower);
		}
		if(Input.GetMouseButtonUp(0) && PressCanShoot){
			PressCanShoot = false;
			ShootHoop1();
		}
	}

	/// <summary>
	/// Throws a copy of the selected character's hoop from the camera with the current aim and
	/// power, and takes one hoop from the level. HoopCharacters is numbered like the
	/// "CharacterSelected" key, from 1.
	/// </summary>
	public void ShootHoop1(){
		int character = PlayerPrefs.GetInt("CharacterSelected");
		if(character == 0){
			character = 1;
		}
		GameObject hoop = Instantiate(TheGameManager.HoopCharacters[character], transform.position, transform.rotation);
		hoop.GetComponent<Rigidbody>().velocity = new Vector3(AimPoint.x / Screen.width - 0.5f, AimPoint.y / Screen.height, 1f) * Power;
		GameManager.HoopsThisLevelGlobal--;
	}
}
