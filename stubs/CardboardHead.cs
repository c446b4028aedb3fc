// Stand-in for the Cardboard VR SDK's head tracker, which no registry serves: a plain component
// with nothing more than camera.cs calls. No headset is tracked.
using UnityEngine;

public class CardboardHead : MonoBehaviour {}
