/*
 * Animates the structure for the final step. While Controles_Guia_Etapa9.animacaoEnzima is set,
 * Update plays EtapaNova_Animation and starts two timers. nome1 hides the Piruvato and NADH labels
 * and sets okcamera, so the next frame clears the flag. nome2 later shows the Lactato and NAD
 * labels.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class script_EtapaNova : MonoBehaviour
{
  public Transform Estrutura;
  public Transform Nome_Piruvato;
  public Transform Nome_NADH;
  public Transform Nome_Lactato;
  public Transform Nome_NAD;
  public float sec;
  public float sec2;
  public bool trocaNome;
  public static bool okcamera;
  // Start is called before the first frame update
  void Start()
  {

    // With 4 and 14, the old labels hide at four seconds and the new labels appear ten seconds
    // after that.
    sec= 4f;
    sec2= 14f;
    trocaNome=false;
    okcamera=false;

  }

  private IEnumerator nome1()
  {
    yield return new WaitForSeconds(sec);
    Nome_NADH.gameObject.SetActive(false);
    Nome_Piruvato.gameObject.SetActive(false);
    okcamera=true;
    Debug.Log("sai primeiro nome");

  }
  private IEnumerator nome2()
  {
    yield return new WaitForSeconds(sec2);
    Nome_Lactato.gameObject.SetActive(true);
    Nome_NAD.gameObject.SetActive(true);
    Debug.Log("trocou o nome");
  }

  // Update is called once per frame
  void Update()
  {
    if(Controles_Guia_Etapa9.animacaoEnzima) {
      StartCoroutine (nome1());
      Estrutura.transform.GetComponent<Animator>().Play("EtapaNova_Animation");
      StartCoroutine (nome2());
      trocaNome =true;
      // The check sits after the StartCoroutine calls, so the frame that clears the flag still
      // starts one more pair of coroutines.
      if(okcamera){
        Controles_Guia_Etapa9.animacaoEnzima=false;
      }
    }
  }
}
