/*
 * Lab screen, visible only in kgLabState. Its buttons write the chosen land use or river form into
 * the shared kgLabmodel. The selection highlights and text displays read that model each frame.
 * Two info buttons toggle their panels, and another button opens a web page.
 */
using UnityEngine;

public class kgLab : kgAScreenViewController {
	public kgLabmodel labmodel;
	public kgPanelVC panelInfoLandnutzung;
	public kgPanelVC panelInfoFlussform;

	public void clickedInfoLandnutzung(){
		this.panelInfoLandnutzung.toggle();
	}
	
	public void clickedInfoFlussform(){
		this.panelInfoFlussform.toggle();
	}
	
	/// <summary>
	/// Each land-use and river-form button only sets the model field; the matching highlight and
	/// text components show the change on their next Update.
	/// </summary>
	public void clickedLandnutzungSiedlung(){
		this.labmodel.landnutzung = kgELandnutzung.SIEDLUNG; 
	}
	
	public void clickedLandnutzungLWS(){
		this.labmodel.landnutzung = kgELandnutzung.LWS;
	}
	
	public void clickedLandnutzungWiese(){
		this.labmodel.landnutzung = kgELandnutzung.WIESE;
	}
	
	public void clickedLandnutzungWald(){
		this.labmodel.landnutzung = kgELandnutzung.WALD;
	}
	
	public void clickedFlussformVerzweigt(){
		this.labmodel.flussform = kgEFlussform.VERZWEIGT;
	}
	
	public void clickedFlussformMaeander(){
		this.labmodel.flussform = kgEFlussform.MAEANDER;
	}
	
	public void clickedFlussformKanal(){
		this.labmodel.flussform = kgEFlussform.KANAL;
	}
	
	public void clickedFlussformSeitenkanal(){
		this.labmodel.flussform = kgEFlussform.SEITENKANAL;
	}

	/// <summary>
	/// Opens an external web page through the platform's default handler.
	/// </summary>
	public void clickedLink(){
		Application.OpenURL("http://www.groundwater-association.example/GWSchutz");
	}

	/// <summary>
	/// Subscribes without duplicates and applies the current state immediately.
	/// </summary>
	public override void setup(){
		this.entity.eStateChanged -= this.gameStateChangedHandler;
		this.entity.eStateChanged += this.gameStateChangedHandler;
		this.gameStateChangedHandler(kgAGame.instance.state);
	}
	
	private void gameStateChangedHandler(kgAGameState newState){
		if(newState.GetType() == typeof(kgLabState)){
			this.show();
		}
		else{
			this.hide();
		}
	}
	
	public void OnDestroy(){
		this.entity.eStateChanged -= this.gameStateChangedHandler;
		base.OnDestroy();
	}
}
