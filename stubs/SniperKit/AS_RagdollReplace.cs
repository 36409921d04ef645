// Replacement for the shooting kit's ragdoll swap: Status_Enemy holds one, and nothing calls a member of it.
using UnityEngine;

public class AS_RagdollReplace : MonoBehaviour
{
}
