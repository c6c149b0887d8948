// Stand-ins for outside packages: the car camera (RCC_Camera), the minimap (MapMarker,
// MapCanvasController), and the MovementEffects and ExtensionMethods namespaces that are only named
// by `using`. Fields that the game sets, nothing more.
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
	public Transform playerCar;
}

public class MapMarker : MonoBehaviour
{
	public bool isActive;
}

public class MapCanvasController : MonoBehaviour
{
	public Transform playerTransform;
}

namespace MovementEffects { }

namespace ExtensionMethods { }
