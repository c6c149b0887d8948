using UnityEngine;

/// <summary>
/// The main camera's script. CustomContoller points it through SendMessageUpwards: SetTar and
/// SetTar0 follow the given target, SetTar1 the level-1 end video's view.
/// </summary>
public class CameraFollow : MonoBehaviour {
	public Transform target;
	public Transform videoView;

	public void SetTar (Transform tar) {
		target = tar;
	}

	public void SetTar0 (Transform tar) {
		SetTar (tar);
	}

	public void SetTar1 () {
		SetTar (videoView);
	}

	void LateUpdate () {
		if (target != null) {
			transform.position = target.position;
			transform.rotation = target.rotation;
		}
	}
}
