using UnityEngine;

public partial class Game_PlayerCtrl : MonoBehaviour {

	private void Yalon(){
	}

	private void Konoe(){
	}
}
