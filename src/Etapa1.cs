/*
 * Drives the first reaction step once an object named Glicose hits this object: a phosphate group
 * and an enzyme glide to target points, then the enzyme returns. Collision handlers only set
 * flags, make the glucose kinematic and toggle labels. Update then runs the movement every frame
 * while movimentar is true and movimentacaoAcabou stays false. The glucose animation fires once,
 * when the phosphate arrives.
 */
using UnityEngine;

public class Etapa1 : MonoBehaviour
{

    //OBJETOS

    public Transform RadicalFosfato, Nome, Hexoquinase;
    public Transform Selecionar, AlvoGlicose, AlvoGlicose2, Glicose, NomeGlicose;
    public Transform AlvoRetorno_Enz3;
    public Transform Guia, NomeGlicose6fosfato,NomeADP;




    public float velocidade;
    private float distance, distance2, distance3;

    /// <summary>
    /// Static, so one value is shared by every instance: true from the glucose collision until the
    /// phosphate reaches its target.
    /// </summary>
    public static bool animacaoEnzima;

    public bool movimentacaoAcabou, movimentar, animacao ;
     void Start()
    {
        movimentacaoAcabou = false;
        movimentar = false;
        animacao = false;
        animacaoEnzima = false;
    }

    void OnTriggerEnter(Collider col)
    {
        Debug.Log("Glicose colidiu com ATP");
        Debug.Log(col);
        Nome.transform.GetComponent<Animator>().Play("Nome_ATP");
        Selecionar.gameObject.SetActive(true);

    }

    void OnCollisionEnter(Collision col)
    {
        Nome.transform.GetComponent<Animator>().Play("Nome_ATP");
        Selecionar.gameObject.SetActive(true);
        // Only a GameObject named exactly "Glicose" starts the movement; any other collision still
        // plays the label animation and shows Selecionar.
        if (col.gameObject.name == "Glicose")
        {
            NomeGlicose.transform.GetComponent<Animator>().Play("Nome_ATP");
            Debug.Log("Glicose colidiu com ATP");
            animacaoEnzima = true;
            Debug.Log("camera muda de posicao");
            movimentar = true;
            Glicose.transform.GetComponent<Rigidbody>().isKinematic = true;
            Selecionar.gameObject.SetActive(false);
            
        }
    }

    void Update()
    {
        
        if (!movimentacaoAcabou && movimentar == true)
        {
            distance = Vector3.Distance(RadicalFosfato.transform.position, AlvoGlicose.position);
            distance2 = Vector3.Distance(Hexoquinase.transform.position, AlvoGlicose2.position);
            distance3 = Vector3.Distance(Hexoquinase.transform.position, AlvoRetorno_Enz3.position);
            Selecionar.gameObject.SetActive(false);
            if (distance > 0.1)
            {
                
                // Dividing by the distance makes each step about velocidade times deltaTime long:
                // with velocidade 2, deltaTime 0.02 and distance 4, t is 0.01 and the step is
                // 0.04.
                RadicalFosfato.transform.position = Vector3.Lerp(RadicalFosfato.transform.position, AlvoGlicose.position, Time.deltaTime * velocidade / distance);
                
               

                Hexoquinase.transform.position = Vector3.Lerp(Hexoquinase.transform.position, AlvoGlicose2.position, Time.deltaTime * velocidade / distance2);

                distance = Vector3.Distance(RadicalFosfato.transform.position, AlvoGlicose.position);
                distance2 = Vector3.Distance(Hexoquinase.transform.position, AlvoGlicose2.position);
                Debug.Log(distance);
                NomeADP.gameObject.SetActive(true);
            }
            else
            {
                

                // Once the phosphate is within 0.1, only the enzyme moves, now toward its return
                // point, at the same steady speed.
                Hexoquinase.transform.position = Vector3.Lerp(Hexoquinase.transform.position, AlvoRetorno_Enz3.position, Time.deltaTime * velocidade /distance3);

                distance3 = Vector3.Distance(Hexoquinase.transform.position, AlvoRetorno_Enz3.position);
                Debug.Log("foi enzima");
            }

            // Uses the distance updated this frame, so the animation can start on the arrival
            // frame; the animacao flag keeps it to one play.
            if (distance < 0.1 && animacao == false)
            {
                Debug.Log("foi");
                Glicose.transform.GetComponent<Animator>().Play("E1_Animacao_Glicose");
                animacao = true;
                NomeGlicose6fosfato.gameObject.SetActive(true);
                animacaoEnzima = false;
            }
        }
    }
    
}
