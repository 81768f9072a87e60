/*
 * Scrolls a material's texture offset. X moves at speed per second, while y sways by a fixed step
 * each frame. The public offset is added on top.
 */
using UnityEngine;


public class WaterlAni : MonoBehaviour
{
    Material _m;

    public Vector2 speed = Vector2.zero;
    public Vector2 offset = Vector2.zero;
    Vector2 _mOffset = Vector2.zero;
    float yAdd = 0;
    public float maxAdd = 0.2f;
    public float addSpeed = 0.01f;

    void Start()
    {
        _m = renderer.materials[0];
    }

    void Update()
    {
        yAdd += addSpeed;

        // The sign flips only after the bound is passed, so yAdd can go past maxAdd by up to one
        // step.
        if (yAdd > maxAdd)
        {
            addSpeed *= -1;
        }
        if (yAdd < -maxAdd)
        {
            addSpeed *= -1;
        }

        _mOffset.x += speed.x * Time.deltaTime;
        _mOffset.y = yAdd;

        _m.mainTextureOffset = _mOffset + offset;
    }
}
