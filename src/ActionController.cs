/*
 * Holds three animation controller references for weapon, role and wing, with empty lifecycle
 * methods.
 */
using UnityEngine;

public class ActionController : MonoBehaviour {
    PlayerAnimationController weaopn;
    PlayerAnimationController role;
    PlayerAnimationController wing;

    void Awake()
    {
    }

    void Start(){
    }
}
