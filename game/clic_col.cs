/*
 * Cycles TargetObject through four materials on mouse release and reports each step to the
 * ColorPuzzle on colo. Each release advances col; for col 1 to 4 it applies the matching material
 * and adds 1 to whichever coul counters this instance's EnableFirst, deux, trois and quatre flags
 * select.
 */
using UnityEngine;

public class clic_col : MonoBehaviour {

		public int col;
		public int EnableFirst;
		public int deux;
		public int trois;
		public int quatre;
		public GameObject TargetObject;
		public Material ColorMaterialOne;
		public Material ColorMaterialTwo;
		public Material ColorMaterialThree;
		public Material ColorMaterialFour;

	private GameObject colo;

	void  OnMouseUp (){
ColorPuzzle puzzle= colo.GetComponent<ColorPuzzle>();

	col+=1;
	if (col==1){
	TargetObject.renderer.sharedMaterial = ColorMaterialOne;
	
	// Only a flag equal to exactly 1 selects its counter; several flags may be set, each adding 1
	// per counted click.
	if (EnableFirst==1){
	puzzle.coul1+=1;
	}
	if (deux==1){
	puzzle.coul2+=1;
	}
	
	if (trois==1){
	puzzle.coul3+=1;
	}
	if (quatre==1){
	puzzle.coul4+=1;
	}
	}
	
	
		if (col==2){
	TargetObject.renderer.sharedMaterial = ColorMaterialTwo;
	
	if (EnableFirst==1){
	puzzle.coul1+=1;
	}
	if (deux==1){
	puzzle.coul2+=1;
	}
	
	if (trois==1){
	puzzle.coul3+=1;
	}
	if (quatre==1){
	puzzle.coul4+=1;
	}
	}
	
		if (col==3){
	TargetObject.renderer.sharedMaterial = ColorMaterialThree;
	
	if (EnableFirst==1){
	puzzle.coul1+=1;
	}
	if (deux==1){
	puzzle.coul2+=1;
	}
	
	if (trois==1){
	puzzle.coul3+=1;
	}
	if (quatre==1){
	puzzle.coul4+=1;
	}
	}
	
		if (col==4){
	TargetObject.renderer.sharedMaterial = ColorMaterialFour;
	
	if (EnableFirst==1){
	puzzle.coul1+=1;
	}
	if (deux==1){
	puzzle.coul2+=1;
	}
	if (trois==1){
	puzzle.coul3+=1;
	}
	if (quatre==1){
	puzzle.coul4+=1;
	}
	}
	
	
	// The reset comes after col reaches 5, so clicks give materials 1, 2, 3, 4, then no change,
	// then 1 again. The coul counters only rise in this code.
	if (col>=5){
	 col=0;
	}
	

	}
	
	// Update is called once per frame
	void  Update (){

	}

	void Main (){
	colo=GameObject.Find("colo");
	}
}
