/*
 * Shows exactly one of nine scene objects at a time: Componentes_Celula or one of the eight
 * Destaque_ highlights. DestaqueElemento takes an index from 0 to 8, turns the other eight objects
 * off and turns the chosen one on. The visible result therefore depends only on the last index
 * passed, never on earlier calls. Indices outside 0 to 8 match no case and leave every object as
 * it was. Each case touches all nine Transform fields, so every one of them must be assigned.
 */
using UnityEngine;

public class Celula_Completa : MonoBehaviour
{
    public Transform Componentes_Celula;
	public Transform Destaque_Complexo_Goldi;
	public Transform Destaque_Nucleo;
	public Transform Destaque_Reticulo_liso;
	public Transform Destaque_Reticulo_rugoso;
	public Transform Destaque_Mitocondria;
	public Transform Destaque_Rubossomos;
	public Transform Destaque_Centriolos;
	public Transform Destaque_Lisossomos;
	/// <summary>
	/// Set to 0 by start(). DestaqueElemento reads its own parameter of the same name, which hides
	/// this field, so the switch never consults it.
	/// </summary>
	private int elemento;
	
	public void start()
	{
		elemento = 0;
	}
	
	/// <summary>
	/// Public with a single int parameter, so it can be bound to a UI event in the Inspector. Each
	/// case calls SetActive on all nine objects. If a field is unassigned, that call throws and the
	/// rest of the case does not run, which can leave more than one object shown.
	/// </summary>
	public void DestaqueElemento(int elemento)
	{
		switch(elemento)
		{
			// Index 0 hides all eight highlights and shows Componentes_Celula.
			case 0:
			
			Destaque_Lisossomos.gameObject.SetActive(false);
			Destaque_Centriolos.gameObject.SetActive(false);
			Destaque_Rubossomos.gameObject.SetActive(false);
			Destaque_Mitocondria.gameObject.SetActive(false);
			Destaque_Reticulo_rugoso.gameObject.SetActive(false);
			Destaque_Reticulo_liso.gameObject.SetActive(false);
			Destaque_Nucleo.gameObject.SetActive(false);
			Destaque_Complexo_Goldi.gameObject.SetActive(false);			
			
			Componentes_Celula.gameObject.SetActive(true);			
			break;

			// Indices 1 to 8 each map to one highlight: 1 Destaque_Complexo_Goldi, 2
			// Destaque_Nucleo, 3 Destaque_Reticulo_liso, 4 Destaque_Reticulo_rugoso, 5
			// Destaque_Mitocondria, 6 Destaque_Rubossomos, 7 Destaque_Centriolos, 8
			// Destaque_Lisossomos. Componentes_Celula is hidden in all of them.
			case 1:
			
			Destaque_Lisossomos.gameObject.SetActive(false);
			Destaque_Centriolos.gameObject.SetActive(false);
			Destaque_Rubossomos.gameObject.SetActive(false);
			Destaque_Mitocondria.gameObject.SetActive(false);
			Destaque_Reticulo_rugoso.gameObject.SetActive(false);
			Destaque_Reticulo_liso.gameObject.SetActive(false);
			Componentes_Celula.gameObject.SetActive(false);
			Destaque_Nucleo.gameObject.SetActive(false);			
				
			Destaque_Complexo_Goldi.gameObject.SetActive(true);			
			break;

			case 2:
			
			Destaque_Lisossomos.gameObject.SetActive(false);
			Destaque_Centriolos.gameObject.SetActive(false);
			Destaque_Rubossomos.gameObject.SetActive(false);
			Destaque_Mitocondria.gameObject.SetActive(false);
			Destaque_Reticulo_rugoso.gameObject.SetActive(false);
			Destaque_Reticulo_liso.gameObject.SetActive(false);
			Componentes_Celula.gameObject.SetActive(false);
			Destaque_Complexo_Goldi.gameObject.SetActive(false);			
				
			Destaque_Nucleo.gameObject.SetActive(true);				
			break;

			case 3:
			
			Destaque_Lisossomos.gameObject.SetActive(false);
			Destaque_Centriolos.gameObject.SetActive(false);
			Destaque_Rubossomos.gameObject.SetActive(false);
			Destaque_Mitocondria.gameObject.SetActive(false);
			Destaque_Reticulo_rugoso.gameObject.SetActive(false);
			Componentes_Celula.gameObject.SetActive(false);
			Destaque_Complexo_Goldi.gameObject.SetActive(false);	
			Destaque_Nucleo.gameObject.SetActive(false);				
			
			Destaque_Reticulo_liso.gameObject.SetActive(true);
			break;

			case 4:
			
			Destaque_Lisossomos.gameObject.SetActive(false);
			Destaque_Centriolos.gameObject.SetActive(false);
			Destaque_Rubossomos.gameObject.SetActive(false);
			Destaque_Mitocondria.gameObject.SetActive(false);
			Destaque_Reticulo_liso.gameObject.SetActive(false);
			Componentes_Celula.gameObject.SetActive(false);
			Destaque_Complexo_Goldi.gameObject.SetActive(false);
			Destaque_Nucleo.gameObject.SetActive(false);				
			
			Destaque_Reticulo_rugoso.gameObject.SetActive(true);			
			break;
			case 5:
			
			Destaque_Lisossomos.gameObject.SetActive(false);
			Destaque_Centriolos.gameObject.SetActive(false);
			Destaque_Rubossomos.gameObject.SetActive(false);
			Destaque_Reticulo_rugoso.gameObject.SetActive(false);
			Destaque_Reticulo_liso.gameObject.SetActive(false);
			Componentes_Celula.gameObject.SetActive(false);
			Destaque_Complexo_Goldi.gameObject.SetActive(false);
			Destaque_Nucleo.gameObject.SetActive(false);			
				
			Destaque_Mitocondria.gameObject.SetActive(true);
						
			break;

			case 6:
			
			Destaque_Lisossomos.gameObject.SetActive(false);
			Destaque_Centriolos.gameObject.SetActive(false);
			Destaque_Mitocondria.gameObject.SetActive(false);
			Destaque_Reticulo_rugoso.gameObject.SetActive(false);
			Destaque_Reticulo_liso.gameObject.SetActive(false);
			Componentes_Celula.gameObject.SetActive(false);
			Destaque_Complexo_Goldi.gameObject.SetActive(false);
			Destaque_Nucleo.gameObject.SetActive(false);				
	
			Destaque_Rubossomos.gameObject.SetActive(true);						
			break;
			
			case 7:
			
			Destaque_Lisossomos.gameObject.SetActive(false);
			Destaque_Rubossomos.gameObject.SetActive(false);
			Destaque_Mitocondria.gameObject.SetActive(false);
			Destaque_Reticulo_rugoso.gameObject.SetActive(false);
			Destaque_Reticulo_liso.gameObject.SetActive(false);
			Componentes_Celula.gameObject.SetActive(false);
			Destaque_Complexo_Goldi.gameObject.SetActive(false);
			Destaque_Nucleo.gameObject.SetActive(false);				
				
			Destaque_Centriolos.gameObject.SetActive(true);						
			break;

			// This is the highest mapped index. A new highlight needs a SetActive(false) line in
			// each case above and a case of its own, or it stays visible after another index is
			// chosen.
			case 8:
			
			Destaque_Centriolos.gameObject.SetActive(false);
			Destaque_Rubossomos.gameObject.SetActive(false);
			Destaque_Mitocondria.gameObject.SetActive(false);
			Destaque_Reticulo_rugoso.gameObject.SetActive(false);
			Destaque_Reticulo_liso.gameObject.SetActive(false);
			Componentes_Celula.gameObject.SetActive(false);
			Destaque_Complexo_Goldi.gameObject.SetActive(false);
			Destaque_Nucleo.gameObject.SetActive(false);				
				
			Destaque_Lisossomos.gameObject.SetActive(true);						
			
			break;
		}
	}
}
