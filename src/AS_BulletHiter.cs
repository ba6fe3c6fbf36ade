/*
 * Handles a hit on one part of an enemy. The GameObject's name picks which label the tagged popup
 * shows and which body, head or legs flags are set on enemyAi, EnemyAi2, EnemyAi3 and EnemyAi4.
 * The root is then sent a died message, and a temporary sound object is spawned at the impact
 * point. OnHit is empty here, for subclasses to override.
 */
using UnityEngine.UI;
using UnityEngine;

public class AS_BulletHiter : MonoBehaviour {

	/// <summary>
	/// Particle effect that will appear on impact.
	/// </summary>
	public GameObject ParticleHit;
	
	/// <summary>
	/// The root object. If enabled will be affected.
	/// </summary>
	public GameObject RootObject;
	
	/// <summary>
	/// Sounds that will be played on impact.
	/// </summary>
	public AudioClip[] Sounds;
	
	/// <summary>
	/// With no root assigned in the Inspector, falls back to the top of the transform hierarchy.
	/// </summary>
	void Awake () {
		if (!RootObject) {
			RootObject = transform.root.gameObject;
		}
	}
	
	public virtual void OnHit(RaycastHit hit, AS_Bullet bullet) {
	}
	
	public void AddAudio (Vector3 point) {	
		GameObject soundObject = new GameObject("SoundHit");

				// Only the exact names BEAR, head and legs show the popup and set flags; any other
				// name goes straight to the died messages and the sound.
				if (gameObject.name == "BEAR")
				{			
			Debug.Log("body hit");
					Text hitText = GameObject.FindGameObjectWithTag ("hitpopup").transform.GetChild (0).GetComponent<Text>();
					hitText.text = "Body hit";

			GameObject.FindGameObjectWithTag ("hitpopup").GetComponent<Animator> ().SetBool ("on", true);
			enemyAi.body = true;
			EnemyAi2.body = true;
			EnemyAi3.body = true;
			EnemyAi4.body = true;
				}
				else if (gameObject.name == "head")
				{
			Debug.Log("head hit");

						Text hitText = GameObject.FindGameObjectWithTag ("hitpopup").transform.GetChild (0).GetComponent<Text>();
						hitText.text = "Head hit";
						GameObject.FindGameObjectWithTag ("hitpopup").GetComponent<Animator> ().SetBool ("on", true);
			enemyAi.head = true;
			EnemyAi2.head = true;
			EnemyAi3.head = true;
			EnemyAi4.head = true;
				}
				else if (gameObject.name == "legs")
				{
			Debug.Log("leg hit");

						Text hitText = GameObject.FindGameObjectWithTag ("hitpopup").transform.GetChild (0).GetComponent<Text>();
						hitText.text = "Leg hit";
			GameObject.FindGameObjectWithTag ("hitpopup").GetComponent<Animator> ().SetBool ("on", true);
			enemyAi.legs = true;
			EnemyAi2.legs = true;
			EnemyAi3.legs = true;
			EnemyAi4.legs = true;
				}
				// GetComponent by type name returns null when the root lacks that script, so
				// SendMessage throws and the empty catch moves on to the next of the four.
				try
				{
					gameObject.transform.root.transform.GetComponent ("enemyAi").SendMessage ("died");

				}
				catch 
				{
				}
				try
				{
					
					gameObject.transform.root.transform.GetComponent ("EnemyAi2").SendMessage ("died");

				}
				catch 
				{
				}
				try
				{
					gameObject.transform.root.transform.GetComponent ("EnemyAi3").SendMessage ("died");

				}
				catch 
				{
				}
				try
				{
			
					gameObject.transform.root.transform.GetComponent ("EnemyAi4").SendMessage ("died");

				}
				catch 
				{
				}
		// The AudioSource that AS_SoundOnHit requires is added with it.
		soundObject.AddComponent<AS_SoundOnHit>();
		gameObject.tag = "die";
			// The clone gets Sounds before its Start runs, so it plays and lives three seconds;
			// the template has no Sounds, plays nothing and is destroyed at once.
			GameObject soundCreated = (GameObject)Instantiate(soundObject, point, Quaternion.identity);
			soundCreated.GetComponent<AS_SoundOnHit>().Sounds = Sounds;
			Destroy(soundCreated, 3);
			Destroy(soundObject);
		}
	}
