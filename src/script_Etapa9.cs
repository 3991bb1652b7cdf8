/*
 * Runs the second label swap on the same pair of molecules, driven by
 * controle_etapa_8_1.animacaoEnzima. While that flag is set, Update plays DAF_Animation2 on DAF
 * and DAF2. nome1 hides both Nome2Fosfo labels after sec seconds and sets okcamera. nome2 shows
 * both Fosfoetanol labels after sec2 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class script_Etapa9 : MonoBehaviour
{
  public Transform Nome2Fosfo;
  public Transform NomeFosfoetanol;
  public Transform Nome2Fosfo2;
  public Transform NomeFosfoetanol2;
  public Transform DAF;
  public Transform DAF2;
  public float sec;
  public float sec2;
  public bool trocaNome;
  public static bool okcamera;
  // Start is called before the first frame update
  void Start()
  {

    // With 3 and 7, the new labels appear four seconds after the old ones are hidden.
    sec= 3f;
    sec2= 7f;
    trocaNome=false;
    okcamera=false;

  }

  private IEnumerator nome1()
  {
    yield return new WaitForSeconds(sec);
    Nome2Fosfo.gameObject.SetActive(false);
    Nome2Fosfo2.gameObject.SetActive(false);
    okcamera=true;
    Debug.Log("sai primeiro nome");
  }
  private IEnumerator nome2()
  {
    yield return new WaitForSeconds(sec2);
    NomeFosfoetanol.gameObject.SetActive(true);
    NomeFosfoetanol2.gameObject.SetActive(true);
    Debug.Log("trocou o nome");
  }

  // Update is called once per frame
  void Update()
  {
    if(controle_etapa_8_1.animacaoEnzima) {
      StartCoroutine (nome1());


      DAF.transform.GetComponent<Animator>().Play("DAF_Animation2");
      DAF2.transform.GetComponent<Animator>().Play("DAF_Animation2");
      Debug.Log("animacao2 ok");
      StartCoroutine (nome2());
      trocaNome =true;
      // Only nome1 sets okcamera. Until it runs, every frame with the flag set starts new
      // coroutines and replays the animation.
      if(okcamera) {
        controle_etapa_8_1.animacaoEnzima=false;
      }
    }
  }
}
