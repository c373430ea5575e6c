/*
 * Moves an object along a looping figure-eight around its starting local position, using a random
 * speed and a random amplitude on each axis.
 */
using UnityEngine;

public class SceneBalloonFloat : MonoBehaviour
{
    private float speed;
    private Vector3 offsetXYZ;
    private Vector3 originalPos; // 记录气球的原始位置

    void Start()
    {
        speed = Random.Range(2f, 5f); // （用浮点数保证速度不会低于1）
        // 随机x,y,z方向上的偏移量（范围：3~5）
        offsetXYZ.x = Random.Range(3f, 5f);
        offsetXYZ.y = Random.Range(3f, 5f);
        offsetXYZ.z = Random.Range(3f, 5f);
        // 记录气球的原始位置
        originalPos = transform.localPosition;
    }

    /// <summary>
    /// cos·sin equals half of sin(2·t), so y and z move at twice the x rate and reach only half
    /// their amplitude: an amplitude of 4 keeps y within ±2.
    /// </summary>
    void Update()
    {
        // 总位移量
        transform.localPosition = originalPos + new Vector3(
            offsetXYZ.x * Mathf.Sin(Time.time * speed),
            offsetXYZ.y * Mathf.Cos(Time.time * speed) * Mathf.Sin(Time.time * speed),
            offsetXYZ.z * Mathf.Cos(Time.time * speed) * Mathf.Sin(Time.time * speed)
        );
    }
}
