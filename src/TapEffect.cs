/*
 * On each left mouse press, moves a particle system to the pressed screen point, projected into
 * the world, and emits one particle there.
 */
using UnityEngine;

public class TapEffect : MonoBehaviour
{
    [SerializeField]
    private ParticleSystem tapEffect;

    [SerializeField]
    private Camera _camera;

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // With a camera facing +z, forward is (0,0,1), so the point gets z = 10 and lands 10
            // units in front of the camera.
            var newPosition = this._camera.ScreenToWorldPoint(Input.mousePosition + _camera.transform.forward * 10f);
            this.tapEffect.transform.position = newPosition;
            this.tapEffect.Emit(1);
        }
    }
}
