/*
 * Component carrying two public fields, isstart and count, with no behaviour.
 */
using UnityEngine;

public class HeroCtrl : MonoBehaviour
{
    public bool isstart;
    public int count;
}
