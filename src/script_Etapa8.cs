/*
 * Mirrors the name swap for two copies of a molecule. While controles_Guia_Etapa8.animacaoEnzima
 * is set, Update plays DAF_Animation on DAF and DAF2 and starts two timers. nome1 hides both
 * Fosfoglicerato labels after sec seconds and sets the static okcamera, which lets Update clear
 * the flag. nome2 shows both Nome2Fosfo labels after sec2 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class script_Etapa8 : MonoBehaviour
{
  public Transform NomeFosfoglicerato;
  public Transform Nome2Fosfo;
  public Transform NomeFosfoglicerato2;
  public Transform Nome2Fosfo2;
  public Transform DAF;
  public Transform DAF2;
  public float sec;
  public float sec2;
  public bool trocaNome;
  public static bool okcamera;
  // Start is called before the first frame update
  void Start()
  {

    // These assignments replace any Inspector values. With 3 and 8, the old labels hide at three
    // seconds and the new ones appear five seconds later.
    sec= 3f;
    sec2= 8f;
    trocaNome=false;
    okcamera=false;

  }

  private IEnumerator nome1()
  {
    yield return new WaitForSeconds(sec);
    NomeFosfoglicerato.gameObject.SetActive(false);
    NomeFosfoglicerato2.gameObject.SetActive(false);
    okcamera=true;
    Debug.Log("sai primeiro nome");
  }
  private IEnumerator nome2()
  {
    yield return new WaitForSeconds(sec2);
    Nome2Fosfo.gameObject.SetActive(true);
    Nome2Fosfo2.gameObject.SetActive(true);
    Debug.Log("trocou o nome");
  }

  // Update is called once per frame
  void Update()
  {
    if(controles_Guia_Etapa8.animacaoEnzima) {
      StartCoroutine (nome1());


      DAF.transform.GetComponent<Animator>().Play("DAF_Animation");
      DAF2.transform.GetComponent<Animator>().Play("DAF_Animation");
      Debug.Log("animacao1 ok");
      StartCoroutine (nome2());
      trocaNome =true;
      // The flag is cleared on the first frame after nome1 finishes. Coroutines started in earlier
      // frames still run, so labels can be set again shortly after.
      if(okcamera){
        controles_Guia_Etapa8.animacaoEnzima=false;
      }
    }
  }
}
