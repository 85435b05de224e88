/*
 * Emits five particles from the assigned system on each dress change.
 */
using UnityEngine;

public class DressEffect : MonoBehaviour
{
    [SerializeField]
    private ParticleSystem Effect;

    /// <summary>
    /// 着せ替え時に出るパーティクルを出す処理
    /// </summary>
    public void ChangeEffect()
    {
        Effect.Emit(5);
    }
}
