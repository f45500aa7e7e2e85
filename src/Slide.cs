/*
 * A pager for a row or column of equal-sized pages inside rect, driven once per frame by Updatee.
 * It has two working states. In NORMAL it holds the target offset on the current page and waits
 * for a press inside rect. In MANTAIN the pointer drags the target; on release it either swipes
 * one page or snaps to the nearest page. The shown offset posAct eases toward the target posFi
 * every frame. DrawButtons and DrawFletxa draw the page counter, the prev/next buttons and a
 * fading arrow with GUI calls. GetFlagAllowInteraction tells a tap from a drag.
 */
using UnityEngine;

//Slide de levels o folis text
public class Slide {
	/// <summary>
	/// Seconds that the page buttons keep blinking after Init.
	/// </summary>
	const float timeBlinkStop = 3.2f;
	const float friccioSlerp = 7.0f;
	const float forceFlip = 0.2f;
	/// <summary>
	/// Pixels the offset is pushed past the first or last page when a button cannot move further,
	/// so it eases back like a bounce.
	/// </summary>
	const float shakeDespl = 60.0f;
	/// <summary>
	/// A press counts as a tap only while the pointer stays within 20 pixels and 0.5 seconds of the
	/// press.
	/// </summary>
	const float distMaxToAllowInteraction = 20.0f;
	const float timeMaxToAllowInteraction = 0.5f;

	//ESTATS
	const uint C_NORMAL 		= 0;
	/// <summary>
	/// Only NORMAL and MANTAIN do anything in Updatee; PRESS and RELEASE are empty cases.
	/// </summary>
	const uint C_PRESS 			= 1;
	const uint C_MANTAIN 		= 2;
	const uint C_RELEASE 		= 3;

	const uint C_F_DRETA		= 0;
	const uint C_F_ESQUERRA		= 1;
	const uint C_F_AMUNT		= 2;
	const uint C_F_AVALL		= 3;

	/// <summary>
	/// posFi is the target offset and posAct the shown one. Both are zero or negative, since page i
	/// sits at -i*(size+Shared.gridMargin).
	/// </summary>
	Vector3 posFi = Vector3.zero;
	Vector3 posAct = Vector3.zero;
	Vector3 mousePos;
	public Rect rect;

	Vector3 posMouseInit;
	Vector3 posMouseAnt;

	int idFoliShow = 0;
	int numFolis = 0;
	float timeBlink = 0;
	int iHelp;
	uint uiHelp;
	float fHelp;
	bool bHelp;

	bool flagStartInsideRect = false;
	float distanceAcumulada = 0;
	float timeMouseDown = 0;
	bool flagAllowInteraction = true;
	bool flagHor = true;
	bool flagActiu = true;
    uint estat = 0;

    float comfortZone = 120.0f;//si el punt s'escapa x aixo es cancela el dragging
    float minSwipeDist = 40.0f;//X quan ha d'escapar el mouse per que es consideri swipe
    float maxSwipeTime = 0.4f;//el temps maxim per que es consideri swipe

    /// <summary>
    /// Loaded once, by the first constructor that takes a rect; the one-argument constructor does
    /// not load them.
    /// </summary>
    static Texture2D fletxa;
	static Texture2D fletxaDown;
	Rect rectFletxa;
	float fletxaAlpha = 0;
    bool couldBeSwipe;

	public Slide(bool _flagHor, int _numFolis, Rect _rect) {
		flagHor = _flagHor;
		numFolis = _numFolis;
		rect = _rect;
		Init();

		if(!flagInit){
			flagInit = true;
			fletxa 		= Resources.Load("Textures/Gui/fletxaSlide") as Texture2D;
			fletxaDown 	= Resources.Load("Textures/Gui/fletxaSlideDown") as Texture2D;
		}
	}
	public Slide(bool _flagHor) {
		flagHor = _flagHor;
		numFolis = 1;
		rect = new Rect(0,0,0,0);
		Init();
	}

	static bool flagInit = false;
	public void Init(){
		timeBlink = 0;
		posFi = Vector3.zero;
		posAct = Vector3.zero;
		IdFoliShow = 0;
	}

	/// <summary>
	/// The setter clamps to 0..numFolis-1, which is why swipes can step past the ends safely.
	/// </summary>
	public int IdFoliShow{
		get{
			return idFoliShow;
		}set{
			idFoliShow = Mathf.Clamp(value, 0, numFolis-1);
		}
	}

	public bool FlagActiu{
		get{
			// This is also false whenever Toast.flagInteraction is false, which blocks dragging
			// and the buttons.
			return flagActiu && Toast.flagInteraction;
		}set{
			flagActiu = value;
		}
	}

	public bool IsInsideBounds(Rect _rect){
		bHelp = false;
		if(flagHor){
			// The window is shifted by -posAct with one item's size of slack on each side. For
			// example, with posAct.x -300, rect.width 200 and item width 50, x must lie between
			// 250 and 500.
			if(_rect.x > -posAct.x-_rect.width && _rect.x+_rect.width < -posAct.x + rect.width + _rect.width){
				bHelp = true;
			}
		}else{
			if(_rect.y > -posAct.y-_rect.height && _rect.y+_rect.height < -posAct.y + rect.height + _rect.height){
				bHelp = true;
			}
		}
		return bHelp;
	}

	public Rect GetRectFoli(){
		if(flagHor){
			// The content area starts at the current offset and spans every page plus its margin.
			return new Rect(posAct.x, 0, numFolis*(rect.width+Shared.gridMargin), rect.height);
		}else{
			return new Rect(0, posAct.y, rect.width, numFolis*(rect.height+Shared.gridMargin));
		}
		
	}

	public int GetIdFoliPrev(){
		return Mathf.Max(0, IdFoliShow-1);
	}

	public int GetIdFoliNext(){
		return Mathf.Min(numFolis-1, IdFoliShow + 1);
	}

	public void Updatee(float _x, float _y){
		Updatee(_x, _y, rect.width, rect.height, numFolis);
	}
	//retorna si es pot interaccionar amb algo
	public bool GetFlagAllowInteraction(){
		return flagAllowInteraction;
	}

	public uint Estat{
		get{
			return estat;
		}set{
			estat = value;
		}
	}

	/// <summary>
	/// Each call overwrites rect and numFolis. The pointer y is flipped against Shared.screenH
	/// before it is compared with rect.
	/// </summary>
	public void Updatee(float _x, float _y, float _w, float _h, int _numFolis){
		rect.x = _x;
		rect.y = _y;
		rect.width = _w;
		rect.height = _h;
		numFolis = _numFolis;
		
		mousePos = MouseTouch.GetPosition();
		mousePos.y = Shared.screenH - MouseTouch.GetPosition().y;
		switch(estat){
			case C_NORMAL:
				if(flagHor){
					// For example, page 2 with width 300 and margin 10 gives posFi.x -620.
					posFi.x = -IdFoliShow*(rect.width+Shared.gridMargin);
				}else{
					posFi.y = -IdFoliShow*(rect.height+Shared.gridMargin);
				}
				
				if(FlagActiu){
					if(MouseTouch.GetPress()){
						if(rect.Contains(mousePos)){
							flagStartInsideRect = true;
							posMouseInit = mousePos;
							posMouseAnt = mousePos;
							flagAllowInteraction = true;
							distanceAcumulada = 0;
							timeMouseDown = Time.time;
							Estat = C_MANTAIN;
                            couldBeSwipe = true;
						}else{
							flagStartInsideRect = false;
						}
					}
				}
			break;
			case C_PRESS:
				
			break;
			case C_MANTAIN:
				if(flagHor){
					// The drag adds the pointer motion since the last frame, because posMouseAnt
					// is set at the end of every Updatee.
					posFi.x += mousePos.x - posMouseAnt.x; 
				}else{
					posFi.y += mousePos.y - posMouseAnt.y;
				}

				// Once the distance or time limit is passed, tap permission stays off until the
				// next press.
				if(flagAllowInteraction){
					distanceAcumulada = Vector3.Distance(posMouseInit, mousePos);
					if(distanceAcumulada > distMaxToAllowInteraction){
						flagAllowInteraction = false;
					}else{
						if(Time.time - timeMouseDown > timeMaxToAllowInteraction){
							flagAllowInteraction = false;
						}
					}
				}

                // Movement across the paging axis by more than comfortZone rules out a swipe.
                if (flagHor)
                {
                    if (Mathf.Abs(mousePos.y - posMouseInit.y) > comfortZone)
                    {
                        couldBeSwipe = false;
                    }
                }else{
                    if (Mathf.Abs(mousePos.x - posMouseInit.x) > comfortZone)
                    {
                        couldBeSwipe = false;
                    }
                }

				if(MouseTouch.GetRelease()){
					
					if(couldBeSwipe)
					{
                        //Calcular si es swipe
						float swipeTime = Time.time - timeMouseDown;
						float endDis = 0;
						if (flagHor)
						{
							// This is simply the absolute difference along the paging axis.
							endDis = (new Vector3(0, mousePos.x, 0) - new Vector3(0, posMouseInit.x, 0)).magnitude;
						}else{
							endDis = (new Vector3(0, mousePos.y, 0) - new Vector3(0, posMouseInit.y, 0)).magnitude;
						}

						// For example, a 0.3-second release 60 pixels to the right is a swipe back
						// one page. A negative direction moves forward. The arrow shows only when
						// the page really changes.
						if (swipeTime < maxSwipeTime && endDis > minSwipeDist)
						{
							float swipDirection;
							if (flagHor)
							{
								swipDirection = mousePos.x - posMouseInit.x;
							}else{
								swipDirection = mousePos.y - posMouseInit.y;
							}
							

							if (swipDirection > 0)
							{
								if (IdFoliShow > 0)
								{
									SetFletxa(false);
								}
								IdFoliShow = idFoliShow - 1;
							}
							else if (swipDirection < 0)
							{
								if (IdFoliShow < numFolis - 1)
								{
									SetFletxa(true);
								}
								IdFoliShow = idFoliShow + 1;
							}
						}else{
                            couldBeSwipe = false;//Si se excedeix algun parametre no es swipe, el igualem a false per sino es processi en el seguent if().
						}
						
					}

					// Without a swipe, the nearest page is taken from the eased offset. For
					// example, posAct.x -470 with a page step of 310 rounds 1.52 to page 2.
					if(!couldBeSwipe)//Mirem que no estigui suposant a ser swipe sense ser-ho encara
					{
						if(flagHor){
							IdFoliShow = Mathf.RoundToInt(-posAct.x/(rect.width+Shared.gridMargin));
						}else{
							IdFoliShow = Mathf.RoundToInt(-posAct.y/(rect.height+Shared.gridMargin));
						}
					}
					
					Estat = C_NORMAL;
				}
			break;
			case C_RELEASE:

			break;
		}

		// The shown offset covers a share of deltaTime*7 of the remaining gap each frame, so
		// motion slows as it nears the target.
		posAct = Vector3.Slerp(posAct, posFi, Time.deltaTime*friccioSlerp);
		posMouseAnt = mousePos;

		if(fletxaAlpha != 0){
			// The arrow fades gradually toward zero once set to 1.
			fletxaAlpha = Mathf.Lerp(fletxaAlpha, 0, Time.deltaTime*2);
		}
	}

	/// <summary>
	/// The arrow is placed at the edge the content moved toward. Rects with negative width or
	/// height, anchored at the far edge, let one texture serve both directions.
	/// </summary>
	public void SetFletxa(bool flagEndavant){
		if(flagHor){
			if(flagEndavant){
				uiHelp = C_F_DRETA;
			}else{
				uiHelp = C_F_ESQUERRA;
			}
		}else{
			if(flagEndavant){
				uiHelp = C_F_AVALL;
			}else{
				uiHelp = C_F_AMUNT;
			}		
		}
		switch(uiHelp){
			case C_F_DRETA:
				rectFletxa = new Rect(rect.x+rect.width, rect.y, -rect.height, rect.height);
			break;
			case C_F_ESQUERRA:
				rectFletxa = new Rect(rect.x, rect.y, rect.height, rect.height);
			break;
			case C_F_AMUNT:
				rectFletxa = new Rect(rect.x, rect.y, rect.width, rect.width);
			break;
			case C_F_AVALL:
				rectFletxa = new Rect(rect.x, rect.y+rect.height, rect.width, -rect.width);
			break;
		}
		fletxaAlpha = 1;
	}

	/// <summary>
	/// Call this during the GUI pass; it restores opaque white afterwards.
	/// </summary>
	public void DrawFletxa(){
		if(fletxaAlpha != 0){
			GUI.color = new Color(1,1,1,fletxaAlpha);
			if(flagHor){
				GUI.DrawTexture(rectFletxa, fletxa);
			}else{
				GUI.DrawTexture(rectFletxa, fletxaDown);
			}
			GUI.color = new Color(1,1,1,1);
		}
	}

	public void DrawButtons(){
		if(numFolis > 1){
			timeBlink+= Time.deltaTime;
			// The alpha follows a sine between 0 and 1 until timeBlink reaches 3.2 seconds.
			// timeBlink only grows while there is more than one page.
			if(timeBlink < timeBlinkStop){
				GUI.color = new Color(1,1,1,Mathf.Sin(timeBlink*6)*0.5f+0.5f);
			}
			if(flagHor){
				GUI.Label(new Rect(rect.x + rect.width*0.25f, rect.y - Shared.botRodo + 10, rect.width*0.5f, Shared.botRodo), (idFoliShow+1)+" / "+numFolis, "paginat");
				if(Audio.ButtonNoTxt(new Rect(rect.x, rect.y - Shared.botRodo, Shared.botRodo, Shared.botRodo), "botoPrev")){
					if(FlagActiu){
						// The buttons change idFoliShow directly, past the clamping setter. At an
						// end they clamp by hand and push posAct past the limit by shakeDespl to
						// make the bounce.
						idFoliShow--;
						if(idFoliShow < 0){
							idFoliShow = 0;
							posAct.x = shakeDespl;
						}
					}
					
				}
				if(Audio.ButtonNoTxt(new Rect(rect.x + rect.width - Shared.botRodo, rect.y - Shared.botRodo, Shared.botRodo, Shared.botRodo), "botoNext")){
					if(FlagActiu){
						idFoliShow++;
						if(idFoliShow >= numFolis){
							idFoliShow = numFolis-1;
							posAct.x = -idFoliShow*(rect.width+Shared.gridMargin) - shakeDespl;
						}
					}
				}
			}else{
				// In vertical mode the counter labels use distMaxToAllowInteraction, which is 20,
				// as their offset in from the right edge.
				GUI.Label(new Rect(rect.x + rect.width - distMaxToAllowInteraction, rect.y + rect.height *0.5f - Shared.botRodo, Shared.botRodo, Shared.botRodo), (idFoliShow+1).ToString(), "paginat");
				GUI.Label(new Rect(rect.x + rect.width - distMaxToAllowInteraction, rect.y + rect.height *0.5f - Shared.botRodo* 0.5f, Shared.botRodo, Shared.botRodo), "-", "paginat");
				GUI.Label(new Rect(rect.x + rect.width - distMaxToAllowInteraction, rect.y + rect.height *0.5f, Shared.botRodo, Shared.botRodo), numFolis.ToString(), "paginat");
				if(Audio.ButtonNoTxt(new Rect(rect.x + rect.width, rect.y, Shared.botRodo, Shared.botRodo), "botoUp")){
					if(FlagActiu){
						idFoliShow--;
						if(idFoliShow < 0){
							idFoliShow = 0;
							posAct.y = shakeDespl;
						}
					}
				}
				if(Audio.ButtonNoTxt(new Rect(rect.x + rect.width, rect.y + rect.height - Shared.botRodo, Shared.botRodo, Shared.botRodo), "botoDown")){
					if(FlagActiu){
						idFoliShow++;
						if(idFoliShow >= numFolis){
							idFoliShow = numFolis-1;
							posAct.y = -idFoliShow*(rect.height+Shared.gridMargin) - shakeDespl;
						}
					}
				}
			}
			
			GUI.color = Color.white;
		}
	}
}
