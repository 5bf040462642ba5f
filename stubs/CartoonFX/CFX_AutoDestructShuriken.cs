// Stand-in for Cartoon FX's CFX_AutoDestructShuriken: a particle effect component, with no effect here.
using UnityEngine;

public class CFX_AutoDestructShuriken : MonoBehaviour
{
}
