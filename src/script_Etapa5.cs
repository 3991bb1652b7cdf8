/*
 * Swaps molecule labels during an enzyme animation. While the static
 * Controles_Guia_Etapa5.animacaoEnzima flag is set, Update plays the DHAF Animator state and
 * starts two timers. nome1 hides DiHidrox_Name after sec seconds and sets okcamera, which lets
 * Update clear the flag. nome2 shows Gliceraldeido_Name after sec2 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class script_Etapa5 : MonoBehaviour
{
    public Transform DHAF;
    public Transform DiHidrox_Name;
    public Transform Gliceraldeido_Name;
    public float sec;
    public float sec2;
    public bool trocaNome;
    public static bool okcamera;
    // Start is called before the first frame update
    void Start()
    {
        sec= 3f;
        sec2= 9f;
        trocaNome=false;
        // okcamera is static, so every instance shares it, and it is reset only when a component
        // starts.
        okcamera=false;
    }

    private IEnumerator nome1()
    {
      yield return new WaitForSeconds(sec);
      DiHidrox_Name.gameObject.SetActive(false);
      okcamera=true;
      Debug.Log("sai primeiro nome");
    }
    private IEnumerator nome2()
    {
      yield return new WaitForSeconds(sec2);
      Gliceraldeido_Name.gameObject.SetActive(true);
      Debug.Log("trocou o nome");
    }

    // Update is called once per frame
    void Update()
    {
      if(Controles_Guia_Etapa5.animacaoEnzima) {
        StartCoroutine (nome1());
        DHAF.transform.GetComponent<Animator>().Play("Didroxiacetonafosfato");
        StartCoroutine (nome2());
        trocaNome =true;
        // Until nome1 sets okcamera, each frame with the flag set starts another pair of
        // coroutines and calls Play again.
        if(okcamera) {
          Controles_Guia_Etapa5.animacaoEnzima=false;
        }
      }
    }
}
