/*
 * Dresses the batsman and, when one is assigned, the sight screen in materials chosen from two
 * saved preferences. Start loads each kit and screen material from Resources by name. It then
 * reads TestMode to pick the screen material, and CountryID together with TestMode to pick the
 * batsman's kit. All of this runs once when the scene starts; Update does nothing.
 * PlayerPrefs.GetInt returns 0 for a missing key, so an unset CountryID and TestMode give the
 * Australian coloured kit and the ODI screen.
 */
using UnityEngine;

public class Initialise : MonoBehaviour {

	/// <summary>
	/// Coloured kit materials for CountryID 0 to 8 in that order; Start overwrites them from
	/// Resources, so values set in the Inspector are replaced.
	/// </summary>
	public Material matAus,matBan,matEng,matInd,matNZ,matPak,matSA,matSL,matWI;
    /// <summary>
    /// Test kits: when TestMode is 1, each country maps to one of these three.
    /// </summary>
    public Material matTestWhite, matTestBrown, matTestBlack;
    public Material matScreenTest, matScreenODI;

    /// <summary>
    /// This class never looks this up, so it stays null unless set from outside the script, and
    /// then the screen step is skipped.
    /// </summary>
    public GameObject sightScreen;

    public GameObject batsman;

	// Use this for initialization
	void Start () {

        // Found by tag rather than assigned, so the scene needs an object tagged Batsman that has
        // a renderer.
        batsman = GameObject.FindWithTag("Batsman");
        matAus = Resources.Load("Batsman_Aus", typeof(Material)) as Material;
		matBan = Resources.Load("Batsman_Ban", typeof(Material)) as Material;
		matEng = Resources.Load("Batsman_Eng", typeof(Material)) as Material;
		matInd = Resources.Load("Batsman_Ind", typeof(Material)) as Material;
		matNZ = Resources.Load("Batsman_NZ", typeof(Material)) as Material;
		matPak = Resources.Load("Batsman_Pak", typeof(Material)) as Material;
		matSA = Resources.Load("Batsman_SA", typeof(Material)) as Material;
		matSL = Resources.Load("Batsman_SL", typeof(Material)) as Material;
        matWI = Resources.Load("Batsman_WI", typeof(Material)) as Material;
        matTestWhite = Resources.Load("Batsman_TestWhite", typeof(Material)) as Material;
        matTestBrown = Resources.Load("Batsman_TestBrown", typeof(Material)) as Material;
        matTestBlack = Resources.Load("Batsman_TestBlack", typeof(Material)) as Material;

        matScreenTest = Resources.Load("matScreenTest", typeof(Material)) as Material;
        matScreenODI = Resources.Load("matScreenODI", typeof(Material)) as Material;

        // Unity's object-to-bool test is false for an unassigned or destroyed object.
        if (sightScreen)
        {
            // A TestMode other than 0 or 1 leaves the screen's current material in place.
            if (PlayerPrefs.GetInt("TestMode") == 0)
            {
                sightScreen.renderer.material = matScreenODI;
            }
            else if (PlayerPrefs.GetInt("TestMode") == 1)
            {
                sightScreen.renderer.material = matScreenTest;
            }
        }

		// Each CountryID block picks the coloured kit for TestMode 0 and a Test kit for TestMode
		// 1; for example, CountryID 3 with TestMode 1 gives matTestBrown. A CountryID outside 0 to
		// 8, or any other TestMode, leaves the batsman's material unchanged.
		if (PlayerPrefs.GetInt ("CountryID") == 0) {
            if (PlayerPrefs.GetInt("TestMode") == 0)
            {
                batsman.renderer.material = matAus;
            }
            else if (PlayerPrefs.GetInt("TestMode") == 1)
            {
                batsman.renderer.material = matTestWhite;
            }
		}

		if (PlayerPrefs.GetInt ("CountryID") == 1) {
            if (PlayerPrefs.GetInt("TestMode") == 0)
            {
                batsman.renderer.material = matBan;
            }
            else if (PlayerPrefs.GetInt("TestMode") == 1)
            {
                batsman.renderer.material = matTestBrown;
            }
		}

		if (PlayerPrefs.GetInt ("CountryID") == 2) {
            if (PlayerPrefs.GetInt("TestMode") == 0)
            {
                batsman.renderer.material = matEng;
            }
            else if (PlayerPrefs.GetInt("TestMode") == 1)
            {
                batsman.renderer.material = matTestWhite;
            }
		}

		if (PlayerPrefs.GetInt ("CountryID") == 3) {
            if (PlayerPrefs.GetInt("TestMode") == 0)
            {
                batsman.renderer.material = matInd;
            }
            else if (PlayerPrefs.GetInt("TestMode") == 1)
            {
                batsman.renderer.material = matTestBrown;
            }
		}

		if (PlayerPrefs.GetInt ("CountryID") == 4) {
            if (PlayerPrefs.GetInt("TestMode") == 0)
            {
                batsman.renderer.material = matNZ;
            }
            else if (PlayerPrefs.GetInt("TestMode") == 1)
            {
                batsman.renderer.material = matTestWhite;
            }
		}

		if (PlayerPrefs.GetInt ("CountryID") == 5) {
            if (PlayerPrefs.GetInt("TestMode") == 0)
            {
                batsman.renderer.material = matPak;
            }
            else if (PlayerPrefs.GetInt("TestMode") == 1)
            {
                batsman.renderer.material = matTestBrown;
            }
		}

		if (PlayerPrefs.GetInt ("CountryID") == 6) {
            if (PlayerPrefs.GetInt("TestMode") == 0)
            {
                batsman.renderer.material = matSA;
            }
            else if (PlayerPrefs.GetInt("TestMode") == 1)
            {
                batsman.renderer.material = matTestWhite;
            }
		}

		if (PlayerPrefs.GetInt ("CountryID") == 7) {
            if (PlayerPrefs.GetInt("TestMode") == 0)
            {
                batsman.renderer.material = matSL;
            }
            else if (PlayerPrefs.GetInt("TestMode") == 1)
            {
                batsman.renderer.material = matTestBrown;
            }
		}

		if (PlayerPrefs.GetInt ("CountryID") == 8) {
            if (PlayerPrefs.GetInt("TestMode") == 0)
            {
                batsman.renderer.material = matWI;
            }
            else if (PlayerPrefs.GetInt("TestMode") == 1)
            {
                // CountryID 8 is the only country that maps to matTestBlack.
                batsman.renderer.material = matTestBlack;
            }
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
