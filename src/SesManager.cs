/*
 * Copies the inspector-assigned audio source and four clips into static fields at Start. Other
 * scripts, such as the ball's collision handler, can then play sounds without holding a reference
 * to this component. Update is empty.
 */
using UnityEngine;

public class SesManager : MonoBehaviour
{
    public AudioSource ses;
    public static AudioSource sesS;
    public AudioClip YerecarpmaSesi;
    public AudioClip BasketSesi;
    public AudioClip OlmeSesi;
    public AudioClip EpicW;
    public static AudioClip YerecarpmaSesiS;
    public static AudioClip BasketSesiS;
    public static AudioClip OlmeSesiS;
    public static AudioClip EpicWS;

    void Start()
    {
        sesS = ses;
        YerecarpmaSesiS = YerecarpmaSesi;
        BasketSesiS = BasketSesi;
        OlmeSesiS = OlmeSesi;
        EpicWS = EpicW;
    }

    
    void Update()
    {
    }
}
