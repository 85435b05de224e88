/*
 * Assembles a layered character from part names: each category has a string array of names, an
 * index is drawn at random, and the chosen name is sent by SendMessage to the part objects that
 * display it. On the title screen Start builds a random character that drifts across and is then
 * cleared and destroyed, or, in the Mint case, hands the wall list to the main camera instead. In
 * the dress-up screen RandamChange redraws every category, including the wall, under a brief
 * motion blur and reports each choice to DressUpCanvas. ADDRandomItem grows the pool that
 * SelectRandomParts names.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public class Randam : MonoBehaviour {

        private Image img;
        /// <summary>
        /// Part objects that each receive a name and show it; several share one category's pick, as
        /// Start and BlureON show.
        /// </summary>
        public GameObject Accessorie;
        public GameObject Accessorie2;
        public GameObject Backhair;
        public GameObject Bangs;
        public GameObject Bangsline;
        public GameObject Body;
        public GameObject Face;
        public GameObject Leftarm;
        public GameObject Lefteye;
        public GameObject Leftfoot;
        public GameObject Leftknee;
        public GameObject Leftshoulder;
        public GameObject Leftitem;
        public GameObject Mouse;
        public GameObject Nose;
        public GameObject Rightarm;
        public GameObject Righteye;
        public GameObject Rightfoot;
        public GameObject Rightknee;
        public GameObject Rightshoulder;
        public GameObject Rightitem;
        public GameObject BackAccessorie;

        public GameObject Wall;

    	public GameObject Center;

    	public GameObject DressUpCanvas;

        public GameObject objmaincamera;

    	public GameObject objchiyoko;

    	public GameObject ShinyStar;
        
        /// <summary>
        /// Last index drawn for each category; every value is a position in the matching type array
        /// below.
        /// </summary>
        public int randamAccessorie;
        public int randamAccessorie2;
        public int randamBangs;
        public int randamBangsline;
        public int randamBody;
        public int randamFace;
        public int randamArm;
        public int randamEye;
        public int randamFoot;
        public int randamshoulder;
        public int randamMouse;
        public int randamNose;
        public int randamLeftitem;
        public int randamRightitem;
        public int randamBackAccessorie;

        public int randamWall;

        /// <summary>
        /// Category name stored by SelectRandomParts; ADDRandomItem reads it to decide which array
        /// to grow.
        /// </summary>
        public string SelectmParts;

   		/// <summary>
   		/// Pools of part names to draw from; a name repeated in a pool is drawn more often.
   		/// </summary>
   		public string[] typeAccessorie ;
        public string[] typeAccessorie2 ;
        public string[] typeBangs;
        public string[] typeBangsline;
        public string[] typeBody;
        public string[] typeFace;
        public string[] typeArm;
        public string[] typeEye;
        public string[] typeFoot;
        public string[] typeshoulder;
        public string[] typeMouse;
        public string[] typeNose;
        public string[] typeLeftitem;
        public string[] typeRightitem;
        public string[] typeBackAccessorie;

        public string[] typeWall;   

    	/// <summary>
    	/// Start does anything only when TitleTiyoko is set; MintTiyoko then picks between the two
    	/// title behaviours.
    	/// </summary>
    	public bool TitleTiyoko;

    	public bool MintTiyoko;   
        
        void Start()
        {
    		if(TitleTiyoko){
    			if(MintTiyoko){
    				MintTiyoko = false;
    				// The camera receives the whole wall name array rather than a single choice.
    				objmaincamera.SendMessage("PrehubsStart",typeWall);
                    StartCoroutine(MintMove());    						
    			}else{
                    // Random.Range with int arguments excludes the upper bound, so a pool of 3
                    // names yields 0, 1 or 2.
                    randamAccessorie = Random.Range(0, typeAccessorie.Length);
    				randamAccessorie2 = Random.Range(0, typeAccessorie2.Length);
                    randamBangs = Random.Range(0, typeBangs.Length);
                    randamBangsline = Random.Range(0, typeBangsline.Length);
                    randamBody = Random.Range(0, typeBody.Length);
                    randamFace = Random.Range(0, typeFace.Length);
                    randamArm = Random.Range(0, typeArm.Length); 
                    randamEye = Random.Range(0, typeEye.Length);
                    randamFoot = Random.Range(0, typeFoot.Length);
                    randamshoulder = Random.Range(0, typeshoulder.Length);
                    randamMouse = Random.Range(0, typeMouse.Length);
                    randamNose = Random.Range(0, typeNose.Length);
                    randamLeftitem = Random.Range(0, typeLeftitem.Length);
                    randamRightitem = Random.Range(0, typeRightitem.Length);
                    randamBackAccessorie = Random.Range(0, typeBackAccessorie.Length);

                    // changeonly is used here, whereas RandamChange uses change and also records
                    // the choice on DressUpCanvas.
                    Accessorie.SendMessage("changeonly",typeAccessorie[randamAccessorie]);
                    Accessorie2.SendMessage("changeonly",typeAccessorie2[randamAccessorie2]);
                    Bangs.SendMessage("changeonly",typeBangs[randamBangs]);
                    Bangsline.SendMessage("changeonly",typeBangsline[randamBangsline]);
                    // Back hair reuses the bangs pick, so front and back hair always come from the
                    // same name.
                    Backhair.SendMessage("changeonly",typeBangs[randamBangs]);
                    Body.SendMessage("changeonly",typeBody[randamBody]);
                    Face.SendMessage("changeonly",typeFace[randamFace]);
                    Leftarm.SendMessage("changeonly",typeArm[randamArm]);
                    // One arm pick drives both arms, both knees and Center; each left and right
                    // pair below also shares a single pick.
                    Rightarm.SendMessage("changeonly",typeArm[randamArm]);
                    Leftknee.SendMessage("changeonly",typeArm[randamArm]);
                    Rightknee.SendMessage("changeonly",typeArm[randamArm]);	
                    Center.SendMessage("changeonly",typeArm[randamArm]);
                    Lefteye.SendMessage("changeonly",typeEye[randamEye]);
                    Righteye.SendMessage("changeonly",typeEye[randamEye]);
                    Leftfoot.SendMessage("changeonly",typeFoot[randamFoot]);
                    Rightfoot.SendMessage("changeonly",typeFoot[randamFoot]);
                    Leftshoulder.SendMessage("changeonly",typeshoulder[randamshoulder]);
                    Rightshoulder.SendMessage("changeonly",typeshoulder[randamshoulder]);    
                    Mouse.SendMessage("changeonly",typeMouse[randamMouse]);
                    Nose.SendMessage("changeonly",typeNose[randamNose]);
                    Leftitem.SendMessage("changeonly",typeLeftitem[randamLeftitem]);
                    Rightitem.SendMessage("changeonly",typeRightitem[randamRightitem]);
                    BackAccessorie.SendMessage("changeonly",typeBackAccessorie[randamBackAccessorie]);

                   // The drift starts only after every part has been sent its name, all in the
                   // same frame.
                   StartCoroutine(PrehubMove()); 						
    			}
    		}			       
        }

        /// <summary>
        /// Title Mint path: drifts the object left, clears its parts, then destroys it; unlike
        /// PrehubMove it sends no Destroys to the camera.
        /// </summary>
        IEnumerator MintMove()
        {
            // Moves to x -55 over 10 s after a 3 s delay, so the move ends at 13 s, well inside
            // the 18 s wait.
            iTween.MoveTo(gameObject, iTween.Hash("x", -55, "time", 10, "delay", 3.0f, "easetype", "easeInSine"));
            yield return new WaitForSeconds(18.0f);
            ALLSVGnull();
            Destroy(gameObject);
    		
        }

        /// <summary>
        /// Title random path: drifts the object to x -30, clears its parts, destroys the object and
        /// then tells the camera Destroys.
        /// </summary>
        IEnumerator PrehubMove()
        {
            // The 10 s linear move ends just as the 10 s wait below does.
            iTween.MoveTo(gameObject, iTween.Hash("x", -30, "time", 10, "easetype", "linear"));  
            yield return new WaitForSeconds(10.0f);
            // The part graphics are cleared before the object is destroyed.
            ALLSVGnull();
            Destroy(gameObject);
            // Destroy takes effect at the end of the frame, so this message to the camera still
            // goes out.
            objmaincamera.SendMessage("Destroys");
        }

        /// <summary>
        /// Puts a random wall on this object itself and removes the object 3.5 s later.
        /// </summary>
        public void TitleWallChange()
        {
            randamWall = Random.Range(0, typeWall.Length);
            gameObject.SendMessage("changeonly",typeWall[randamWall]);
            StartCoroutine(PrehubWall());
        }

        /// <summary>
        /// Clears this object's SVG graphics, mesh and material before destroying it, 3.5 s after
        /// TitleWallChange.
        /// </summary>
        IEnumerator PrehubWall()
        {

            yield return new WaitForSeconds(3.5f);
            gameObject.GetComponent<SVGImporter.SVGRenderer>().vectorGraphics = null;
            gameObject.GetComponent<MeshFilter>().mesh = null;
            gameObject.GetComponent<MeshRenderer>().material = null;
            Destroy(gameObject);
        }

    	/// <summary>
    	/// Sends SVGnull to all 23 part objects; the Wall object is not included.
    	/// </summary>
    	public void ALLSVGnull()
    	{
            Accessorie.SendMessage("SVGnull");
            Accessorie2.SendMessage("SVGnull");
            Bangs.SendMessage("SVGnull");
            Bangsline.SendMessage("SVGnull");
            Backhair.SendMessage("SVGnull");
            Body.SendMessage("SVGnull");
            Face.SendMessage("SVGnull");
            Leftarm.SendMessage("SVGnull");
            Rightarm.SendMessage("SVGnull");
            Leftknee.SendMessage("SVGnull");
            Rightknee.SendMessage("SVGnull");
            Center.SendMessage("SVGnull");
            Lefteye.SendMessage("SVGnull");
            Righteye.SendMessage("SVGnull");
            Leftfoot.SendMessage("SVGnull");
            Rightfoot.SendMessage("SVGnull");
            Leftshoulder.SendMessage("SVGnull");
            Rightshoulder.SendMessage("SVGnull");
            Mouse.SendMessage("SVGnull");
            Nose.SendMessage("SVGnull");
            Leftitem.SendMessage("SVGnull");
            Rightitem.SendMessage("SVGnull");
            BackAccessorie.SendMessage("SVGnull");
    	}

    	/// <summary>
    	/// Draws a fresh index for every category, then starts the blur and the part changes; the
    	/// names are applied in BlureON, not here.
    	/// </summary>
    	public void RandamChange()
    	{
            randamAccessorie = Random.Range(0, typeAccessorie.Length);
            randamAccessorie2 = Random.Range(0, typeAccessorie2.Length);
            randamBangs = Random.Range(0, typeBangs.Length);
            randamBangsline = Random.Range(0, typeBangsline.Length);
            randamBody = Random.Range(0, typeBody.Length);
            randamFace = Random.Range(0, typeFace.Length);
            randamArm = Random.Range(0, typeArm.Length); 
            randamEye = Random.Range(0, typeEye.Length);
            randamFoot = Random.Range(0, typeFoot.Length);
            randamshoulder = Random.Range(0, typeshoulder.Length);
            randamMouse = Random.Range(0, typeMouse.Length);
            randamNose = Random.Range(0, typeNose.Length);
            randamLeftitem = Random.Range(0, typeLeftitem.Length);
            randamRightitem = Random.Range(0, typeRightitem.Length);
            randamBackAccessorie = Random.Range(0, typeBackAccessorie.Length);   
            randamWall = Random.Range(0, typeWall.Length);

            // Motion blur is switched on here and off again by BlureON about 0.1 s after the parts
            // change.
            objmaincamera.GetComponent<MotionBlur>().enabled = true;
    		StartCoroutine(BlureON());
    		// A ShinyStar copy is spawned at the world origin with the prefab's own rotation and
    		// set active.
    		GameObject obj = Instantiate(ShinyStar,Vector3.zero,ShinyStar.transform.rotation);
            obj.SetActive(true);
            
    	}

    	/// <summary>
    	/// Applies the indices drawn by RandamChange, so it must run after them; it reads the
    	/// fields at the time it runs.
    	/// </summary>
    	IEnumerator BlureON()
    	{
    		// Waiting one frame lets the blur be in effect before the parts switch.
    		yield return null;
            // Each part gets change and DressUpCanvas gets the matching Load message with the same
            // name, so the canvas's record matches what is shown.
            Accessorie.SendMessage("change",typeAccessorie[randamAccessorie]);
            DressUpCanvas.SendMessage("LoadAccessorie",typeAccessorie[randamAccessorie]);
            Accessorie2.SendMessage("change",typeAccessorie2[randamAccessorie2]);
            DressUpCanvas.SendMessage("LoadAccessorie2",typeAccessorie2[randamAccessorie2]);
            Bangs.SendMessage("change",typeBangs[randamBangs]);
            // Back hair again follows the bangs pick, and the canvas is told both LoadBangs and
            // LoadBackhair with that name.
            Backhair.SendMessage("change",typeBangs[randamBangs]);
            DressUpCanvas.SendMessage("LoadBangs",typeBangs[randamBangs]);
            DressUpCanvas.SendMessage("LoadBackhair",typeBangs[randamBangs]);
            Bangsline.SendMessage("change",typeBangsline[randamBangsline]);
            DressUpCanvas.SendMessage("LoadBangsline",typeBangsline[randamBangsline]);
            Body.SendMessage("change",typeBody[randamBody]);
            DressUpCanvas.SendMessage("LoadBody",typeBody[randamBody]);
            Face.SendMessage("change",typeFace[randamFace]);
            DressUpCanvas.SendMessage("LoadFace",typeFace[randamFace]);
            Leftarm.SendMessage("change",typeArm[randamArm]);
            Rightarm.SendMessage("change",typeArm[randamArm]);
            DressUpCanvas.SendMessage("LoadArm",typeArm[randamArm]);
            // Knees and Center follow the arm pick, and only LoadArm is sent for it.
            Leftknee.SendMessage("change",typeArm[randamArm]);
            Rightknee.SendMessage("change",typeArm[randamArm]);	
            Center.SendMessage("change",typeArm[randamArm]);
            Lefteye.SendMessage("change",typeEye[randamEye]);
            Righteye.SendMessage("change",typeEye[randamEye]);
            DressUpCanvas.SendMessage("LoadEye",typeEye[randamEye]);
            Leftfoot.SendMessage("change",typeFoot[randamFoot]);
            Rightfoot.SendMessage("change",typeFoot[randamFoot]);
            DressUpCanvas.SendMessage("LoadFoot",typeFoot[randamFoot]);
            Leftshoulder.SendMessage("change",typeshoulder[randamshoulder]);
            Rightshoulder.SendMessage("change",typeshoulder[randamshoulder]);   
            DressUpCanvas.SendMessage("LoadShoulder",typeshoulder[randamshoulder]);  
            Mouse.SendMessage("change",typeMouse[randamMouse]);
            DressUpCanvas.SendMessage("LoadMouse",typeMouse[randamMouse]);
            Nose.SendMessage("change",typeNose[randamNose]);
            DressUpCanvas.SendMessage("LoadNose",typeNose[randamNose]);
            Leftitem.SendMessage("change",typeLeftitem[randamLeftitem]);
            DressUpCanvas.SendMessage("LoadLeftitem",typeLeftitem[randamLeftitem]);
            Rightitem.SendMessage("change",typeRightitem[randamRightitem]);
            DressUpCanvas.SendMessage("LoadRightitem",typeRightitem[randamRightitem]);
            BackAccessorie.SendMessage("change",typeBackAccessorie[randamBackAccessorie]);
            DressUpCanvas.SendMessage("LoadBackAccessorie",typeBackAccessorie[randamBackAccessorie]);     
            
            // The wall is drawn only here, not in Start.
            Wall.SendMessage("change",typeWall[randamWall]);
            DressUpCanvas.SendMessage("LoadWall",typeWall[randamWall]); 

            // The 0.1 s wait keeps the blur on briefly after all parts have changed.
            yield return new WaitForSeconds(0.1f);
            objmaincamera.GetComponent<MotionBlur>().enabled = false;

    	}

        /// <summary>
        /// Must be called before ADDRandomItem, which appends to the array named here.
        /// </summary>
        public void SelectRandomParts(string SelectPartd)
        {
            SelectmParts = SelectPartd;
        }

        /// <summary>
        /// Appends PartName to the pool named by SelectmParts; Array.Resize makes a new array one
        /// longer and copies the old names in. Duplicates are kept, so adding A to A, B gives A, B,
        /// A and A is then drawn two times in three. A name matching no branch changes nothing.
        /// </summary>
        public void ADDRandomItem(string PartName)
        {

            if(SelectmParts == "Accessorie"){
                System.Array.Resize( ref typeAccessorie, typeAccessorie.Length + 1 ); 
                typeAccessorie[typeAccessorie.Length -1] = PartName;
            }else if(SelectmParts == "Accessorie2"){
                System.Array.Resize( ref typeAccessorie2, typeAccessorie2.Length + 1 ); 
                typeAccessorie2[typeAccessorie2.Length -1] = PartName;
            }else if(SelectmParts == "Bangs"){
                System.Array.Resize( ref typeBangs, typeBangs.Length + 1 ); 
                typeBangs[typeBangs.Length -1] = PartName;
            }else if(SelectmParts == "Bangsline"){
                System.Array.Resize( ref typeBangsline, typeBangsline.Length + 1 ); 
                typeBangsline[typeBangsline.Length -1] = PartName;
            }else if(SelectmParts == "Body"){
                System.Array.Resize( ref typeBody, typeBody.Length + 1 ); 
                typeBody[typeBody.Length -1] = PartName;
            }else if(SelectmParts == "Face"){
                System.Array.Resize( ref typeFace, typeFace.Length + 1 ); 
                typeFace[typeFace.Length -1] = PartName;
            }else if(SelectmParts == "Arm"){
                System.Array.Resize( ref typeArm, typeArm.Length + 1 ); 
                typeArm[typeArm.Length -1] = PartName;
            }else if(SelectmParts == "Eye"){
                System.Array.Resize( ref typeEye, typeEye.Length + 1 ); 
                typeEye[typeEye.Length -1] = PartName;
            }else if(SelectmParts == "Foot"){
                System.Array.Resize( ref typeFoot, typeFoot.Length + 1 ); 
                typeFoot[typeFoot.Length -1] = PartName;
            }else if(SelectmParts == "Shoulder"){
                System.Array.Resize( ref typeshoulder, typeshoulder.Length + 1 ); 
                typeshoulder[typeshoulder.Length -1] = PartName;
            }else if(SelectmParts == "Leftitem"){
                System.Array.Resize( ref typeLeftitem, typeLeftitem.Length + 1 ); 
                typeLeftitem[typeLeftitem.Length -1] = PartName;
            }else if(SelectmParts == "Rightitem"){
                System.Array.Resize( ref typeRightitem, typeRightitem.Length + 1 ); 
                typeRightitem[typeRightitem.Length -1] = PartName;
            }else if(SelectmParts == "Mouse"){
                System.Array.Resize( ref typeMouse, typeMouse.Length + 1 ); 
                typeMouse[typeMouse.Length -1] = PartName;
            }else if(SelectmParts == "Nose"){
                System.Array.Resize( ref typeNose, typeNose.Length + 1 ); 
                typeNose[typeNose.Length -1] = PartName;
            }else if(SelectmParts == "BackAccessorie"){
                System.Array.Resize( ref typeBackAccessorie, typeBackAccessorie.Length + 1 ); 
                typeBackAccessorie[typeBackAccessorie.Length -1] = PartName;
            }else if(SelectmParts == "Wall"){
                System.Array.Resize( ref typeWall, typeWall.Length + 1 ); 
                typeWall[typeWall.Length -1] = PartName;
            }


        }





}
