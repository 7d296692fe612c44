using UnityEngine;

/// <summary>
/// 角色/武器/翅膀的动画控制，ActionController 只持有它的引用。
/// </summary>
public class PlayerAnimationController : MonoBehaviour
{
}
