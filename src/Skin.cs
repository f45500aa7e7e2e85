/*
 * Represents one purchasable cosmetic item of a given kind and tracks whether the player owns it.
 * Setup resolves the resource path, reads the owned flag from Shared under the key kind + "_" +
 * id, and adds the price of owned items to a static total shared by every instance. Buy stores
 * ownership and adds to that total. ResetPlayerPref clears ownership for this item and zeroes the
 * total.
 */
using UnityEngine;

public class Skin{
	string tipus = "skin";
	string id = "nothing";
	uint idTxt = 0;
	int canicasBuy = 0;
	string path = "nothing";
	int flagHave = Shared.FALSE;
	/// <summary>
	/// Sum of canicasBuy over all items found owned at construction or bought since the last reset;
	/// it is shared by all items, not kept per item.
	/// </summary>
	static int canicasBuyTotal = 0;
	bool flagLockedByFree = false;
	bool flagHelp = false;

	public Skin(string _tipus, string _id, uint _idTxt, int _canicasBuy, string _path, bool _flagLockedByFree){
		flagLockedByFree = _flagLockedByFree;
		Init(_tipus, _id, _idTxt, _canicasBuy, _path);	
	}

	public Skin(string _tipus, string _id, uint _idTxt, int _canicasBuy, string _path){
		flagLockedByFree = false;
		Init(_tipus, _id, _idTxt, _canicasBuy, _path);	
	}

	void Init(string _tipus, string _id, uint _idTxt, int _canicasBuy, string _path){
		tipus = _tipus;
		id = _id;
		idTxt = _idTxt;
		canicasBuy = _canicasBuy;
		path = _path;
		// A path containing "/" is used as given. Otherwise it gets a folder prefix by kind: for
		// example, kind "trail" and path "x" become "Canica/Trails/x". An unknown kind leaves the
		// path unchanged.
		if(!_path.Contains("/")){
			switch(tipus){
				case "skin":
					path = "Canica/Materials/"+path;
				break;
				case "shape":
					path = "Canica/Shapes/"+path;
				break;
				case "inside":
					path = "Canica/Insides/"+path;
				break;
				case "dust":
					path = "Canica/Dusts/"+path;
				break;
				case "trail":
					path = "Canica/Trails/"+path;
				break;
			}
		}
		// The key joins kind and id, so kind "shape" with id "cube" is stored as "shape_cube".
		flagHave = Shared.GetInt(tipus+"_"+id, Shared.FALSE);

		if(flagHave == Shared.TRUE){
			canicasBuyTotal+= canicasBuy;
		}
	}

	public void Buy(){
		// The guard keeps a repeated Buy from adding the price to the total twice.
		if(flagHave == Shared.FALSE){
			Shared.SetInt(tipus+"_"+id, Shared.TRUE);
			flagHave = Shared.TRUE;
			canicasBuyTotal+= canicasBuy;
		}
	}

	public string GetTipus(){
		return tipus;
	}

	public Material GetMaterial(){
		return Resources.Load(path) as Material;
	}

	public GameObject GetGameObject(){
		return Resources.Load(path) as GameObject;
	}

	public string GetTxt(){
		return Lang.Get(idTxt);
	}

	public string GetId(){
		return id;
	}

	public int GetCanicasBuy(){
		return canicasBuy;
	}

	public static int GetCanicasBuyTotal(){
		if(Shared.flagTest){
			return 0;
		}else{
			return canicasBuyTotal;
		}
	}

	public int GetFlagHave(){
		return flagHave;
	}

	public bool isLockedByFree(){
		flagHelp = flagLockedByFree;

		// Versions 1 and 3 never report an item as locked, whatever the constructor flag was.
		switch(Shared.version){
			case 1:
			case 3:
				flagHelp = false;
			break;
		}
		return flagHelp;
	}

	public void ResetPlayerPref(){
		flagHave = Shared.FALSE;
		Shared.SetInt(tipus+"_"+id,Shared.FALSE);
		// This zeroes the total for every item, not just this item's price.
		canicasBuyTotal = 0;
	}
}
