/*
 * A static sound manager that loads clips from Resources on demand and plays them through
 * persistent sources: one source for effects, one for music, and two on the marble object. Init
 * creates the effect and music sources once, and InitMenu or InitGame load their clip sets behind
 * their own flags. The music system picks a set of loop clips and fades the first one in. When a
 * set has more than one clip, FixedUpdate starts each following clip just before the current one
 * ends. Every play path checks the shared flagActiu, flagAudio or flagMusic and, for the marble,
 * flagCanica. The audio and music toggles drawn by DrawButtons save their state through Shared.
 */
using UnityEngine;
using System.Collections;

public class Audio: MonoBehaviour
{	
	/// <summary>
	/// Seconds by which the next chained clip starts ahead of the end of the current one.
	/// </summary>
	private const float offsetLoop =0.06f;
	//Canica
	public const uint C_PAUSE=0;
	public const uint C_ROLL=1;
	public const uint C_AIR=2;
	public const uint C_ENERGY=3;
	public const uint C_ROLL_GRASS=4;

	//Imatges
	static private Texture2D txOk;
	static private Texture2D txKo;
	private static Rect rHelp;
	private static int iHelp;
	private static float fHelp;
	private static AudioClip audioHelp;
	private static AudioClip musicAnt;

	//Gameobjects i AudioSources
	private static GameObject audioGo;
	private static GameObject audioCanicaGo;
	private static GameObject musicGo;
	private static AudioSource audio;
	private static AudioSource audioCanica;
	private static AudioSource audioCanica2;
	private static AudioSource music;

	//Menu ClipAudios
	static public AudioClip botoDown;
	static public AudioClip botoDownMain;
	static public AudioClip botoOver3D;
	static public AudioClip botoDown3D;
	static public AudioClip boto3D;
	static public AudioClip window;
	static public AudioClip cameraMove;

	//Joc
		//Canica
		static public AudioClip roll;
		static public AudioClip roll_grass;
		static public AudioClip air;
		static public AudioClip energy;
		//General
		static public AudioClip shot;
		static public AudioClip rebot_soft;
		static public AudioClip rebot_hard;
		static public AudioClip fall;
		static public AudioClip foc;
		static public AudioClip fang;
		static public AudioClip bolt;
		static public AudioClip propulsor;
		static public AudioClip step_back;
		static public AudioClip reapareixer;
		static public AudioClip teleport;
		static public AudioClip summary;
		static public AudioClip achievement;
		static public AudioClip clinc;
		static public AudioClip apparition;
	//Musica
		static public AudioClip[] arCanicas;
		private static AudioClip[] arLoopsMusica0;
		private static AudioClip[] arLoopsMusica1;
		private static AudioClip[] arLoopsMusica2;
		private static AudioClip[] arLoopsMusica3;
		private static AudioClip[] arLoopsMenu;
		private static AudioClip[] arLoopsAct;
		private static float timeLoopAnt;

	//Variables
		//Gen
		private static bool flagActiu=true;
		static private bool flagInit=false;
		static private bool flagInitMenu=false;
		static private bool flagInitGame=false;
		private static bool flagWaitShow=false;
		private static int flagAudio=Shared.TRUE;
		private static int flagMusic=Shared.TRUE;
		//Canica
		private static bool flagCanica=true;
		private static bool flagKeepMusic=false;
		private static uint estatCanica=C_PAUSE;
		//Music
		private static int idMusicGame=0;
		private static int idMusicArray=0;
		private static bool flagAleatori=false;
		private static string idStrLoopAnt=string.Empty;
		private static bool flagLoops=false;
		private static float loopsVolume=1.0f;

	/// <summary>
	/// Guarded by flagInit, so the sources are built only once. InitMenu and InitGame both call
	/// this first, so either one can run first.
	/// </summary>
	private static void Init()
	{
		if(!flagInit)
		{
			flagInit=true;
			//Gen
			txOk=Resources.Load("Textures/ok") as Texture2D;
			txKo=Resources.Load("Textures/ko") as Texture2D;
			flagAudio=Shared.GetInt("flagAudio", Shared.TRUE);
			flagMusic=Shared.GetInt("flagMusic", Shared.TRUE);

			//Audios
			audioGo= new GameObject("audioGo");
			musicGo= new GameObject("musicGo");
			// AudioSources are added to these instantiated objects, and DontDestroyOnLoad keeps
			// them alive across scene loads.
			audioGo= Instantiate(musicGo, Vector3.zero, Quaternion.identity) as GameObject;
			musicGo= Instantiate(musicGo, Vector3.zero, Quaternion.identity) as GameObject;
			audio=audioGo.AddComponent<AudioSource>();
			music=musicGo.AddComponent<AudioSource>();
			
			DontDestroyOnLoad(audioGo);
			DontDestroyOnLoad(musicGo);
		}
	}
	/// <summary>
	/// FlagWaitShow is true only while the menu clips load. The achievement clip is loaded here and
	/// in InitGame, so it is available whichever one runs.
	/// </summary>
	static public void InitMenu()
	{
		FlagWaitShow=true;
		Init();
		if(!flagInitMenu)
		{
			flagInitMenu=true;
			botoDown=Resources.Load("Audios/boto_down") as AudioClip;
			botoDownMain=Resources.Load("Audios/boto_down_main") as AudioClip;
			botoOver3D=Resources.Load("Audios/boto_over3D") as AudioClip;
			botoDown3D=Resources.Load("Audios/boto_down3D") as AudioClip;
			boto3D=Resources.Load("Audios/boto3D") as AudioClip;
			window=Resources.Load("Audios/window") as AudioClip;
			cameraMove= Resources.Load("Audios/camera_move") as AudioClip;
			//General
			achievement=Resources.Load("Audios/achievement") as AudioClip;
			clinc=Resources.Load("Audios/clinc") as AudioClip;
		}
		FlagWaitShow=false;
	}
	static public void InitGame(GameObject _audioGo)
	{
		FlagWaitShow=true;
		Init();
		if(!flagInitGame)
		{
			flagInitGame=true;
			//Canica
			roll=Resources.Load("Audios/roll") as AudioClip;
			roll_grass=Resources.Load("Audios/roll_grass") as AudioClip;
			energy=Resources.Load("Audios/energy") as AudioClip;
			air=Resources.Load("Audios/air") as AudioClip;
			//General
			shot=Resources.Load("Audios/hit_shot") as AudioClip;
			rebot_soft=Resources.Load("Audios/hit_rebot_soft") as AudioClip;
			rebot_hard=Resources.Load("Audios/hit_rebot_hard") as AudioClip;
			fall=Resources.Load("Audios/fall") as AudioClip;
			foc=Resources.Load("Audios/foc") as AudioClip;
			fang=Resources.Load("Audios/fang") as AudioClip;
			bolt=Resources.Load("Audios/electrocutacio") as AudioClip;
			propulsor=Resources.Load("Audios/propulsor") as AudioClip;
			step_back=Resources.Load("Audios/step_back") as AudioClip;
			reapareixer=Resources.Load("Audios/reapareixer") as AudioClip;
			teleport=Resources.Load("Audios/teleport") as AudioClip;
			summary=Resources.Load("Audios/summary") as AudioClip;
			achievement=Resources.Load("Audios/achievement") as AudioClip;
			apparition=Resources.Load("Audios/aparicio") as AudioClip;
			// Loads the ten clips canica0 to canica9.
			arCanicas=new AudioClip[10];
			for (int i = 0; i <arCanicas.Length; i++)
			{
				arCanicas[i]=Resources.Load("Audios/canica"+i) as AudioClip;
			}
		}
		FlagWaitShow=false;
	}
	static public bool FlagWaitShow
	{
		get { return flagWaitShow; }
		set { flagWaitShow=value;}
	}
	//Canica
	static public void SetCanica(GameObject _audioCanicaGo)
	{
		audioCanicaGo=_audioCanicaGo;
		audioCanica=audioCanicaGo.AddComponent<AudioSource>();
		audioCanica2=audioCanicaGo.AddComponent<AudioSource>();
		audioCanica.loop=true;
		audioCanica.clip=Audio.air;
		flagCanica=true;
	}
	/// <summary>
	/// The pause is sent before flagCanica changes, because the EstatCanica setter ignores values
	/// once flagCanica is false. Reversing the order would leave the loop playing.
	/// </summary>
	static public void SetFlagCanica(bool _flag)
	{
		if(!_flag)
		{
			EstatCanica=Audio.C_PAUSE;
		}
		flagCanica=_flag;
	}
	static public uint EstatCanica
	{
		get{return estatCanica;}
		// When the object is inactive, audio is off or the marble is disabled, the value is
		// dropped and the getter keeps returning the old state. A state maps to its clip, and
		// C_PAUSE pauses the loop instead of stopping it.
		set
		{
			if(flagActiu && flagAudio==Shared.TRUE && flagCanica)
			{
				estatCanica=value;
				switch(estatCanica)
				{
				case C_ROLL:
					CanicaPlayIf(roll);
					break;
				case C_ROLL_GRASS:
					CanicaPlayIf(roll_grass);
					break;
				case C_AIR:
					CanicaPlayIf(air);
					break;
				case C_ENERGY:
					CanicaPlayIf(energy);
					break;
				case C_PAUSE:
					if(audioCanica.isPlaying)
					{
						audioCanica.Pause();
					}
					break;
				}
			}
		}
	}
	/// <summary>
	/// Maps porc linearly. For example, 0 gives pitch 0.2 and volume 0.5, 0.5 gives 0.8 and 0.85,
	/// and 1 gives 1.4 and 1.2.
	/// </summary>
	static public void CanicaPitch(float porc)
	{
		audioCanica.pitch=0.2f+porc*1.2f;
		audioCanica.volume=0.5f+porc*0.7f;
	}
	/// <summary>
	/// Changes the clip only when it differs and calls Play only when the source is not already
	/// playing. Setting the same state every frame therefore does not restart the sound.
	/// </summary>
	static private void CanicaPlayIf(AudioClip _clip)
	{
		if(audioCanica.clip!=_clip)
		{
			audioCanica.clip=_clip;
		}
		if(!audioCanica.isPlaying)
		{
			audioCanica.Play();
		}
	}
	//GUI
	static public void DrawButtons(float _y, float _w)
	{
		//Audio
			rHelp= new Rect(Shared.boxMargin*3, _y, Shared.botRodo, Shared.botRodo);
			if(GUI.Button(rHelp, string.Empty, "botoAudio"))
			{
				if(flagAudio==Shared.TRUE)
				{
					flagAudio=Shared.FALSE;
					// The marble sources exist only after SetCanica, so they are checked for null
					// before being stopped.
					if(audioCanica!=null)
					{
						audioCanica.Stop();
					}
					if(audioCanica2!=null)
					{
						audioCanica2.Stop();
					}
				}
				else
				{
					flagAudio=Shared.TRUE;
				}
				Shared.SetInt ("flagAudio", flagAudio);
			}
			rHelp.x+=48;
			rHelp.y+=44;
			rHelp.width=rHelp.height=64;
			if(flagAudio==Shared.TRUE)
			{
				GUI.DrawTexture(rHelp, txOk);
			}
			else
			{
				GUI.DrawTexture(rHelp, txKo);
			}
	//Musica
			rHelp= new Rect(_w-Shared.boxMargin*3-Shared.botRodo, _y, Shared.botRodo, Shared.botRodo);
			if(GUI.Button(rHelp, string.Empty, "botoMusic"))
			{
				if(flagMusic==Shared.TRUE)
				{
					flagMusic=Shared.FALSE;
					music.Stop();
				}
				else
				{
					flagMusic=Shared.TRUE;
					// Turning music back on replays the last loop set recorded by PlayMusicLoops.
					PlayMusicLoops(idStrLoopAnt);
				}
				Shared.SetInt ("flagMusic", flagMusic);
			}
			rHelp.x+=48;
			rHelp.y+=44;
			rHelp.width=rHelp.height=64;
			if(flagMusic==Shared.TRUE)
			{
				GUI.DrawTexture(rHelp, txOk);
			}
			else
			{
				GUI.DrawTexture(rHelp, txKo);
			}
	}
	static public void SetPlayerPrefs()
	{
		Shared.SetInt("flagAudio", flagAudio);
		Shared.SetInt("flagMusic", flagMusic);
	}
	//MUSIC
		static public void KeepMusic()
		{
			flagKeepMusic=true;
		}
		/// <summary>
		/// Cycles idMusicGame through 0, 1 and 2 and wraps back to 0. The new value takes effect
		/// the next time "game" music starts.
		/// </summary>
		static public void ChangeMusicGameLoop()
		{
			idMusicGame++;
			if(idMusicGame>=3)
			{
				idMusicGame=0;
			}
		}
		/// <summary>
		/// Picks the loop set for "game", using idMusicGame, or for "menu", and loads each set from
		/// Resources the first time it is needed. Any other id leaves arLoopsAct and loopsVolume
		/// unchanged, so the previous set plays again. The set and volume are chosen even when
		/// music is off, so the toggle can restart them later.
		/// </summary>
		static public void PlayMusicLoops(string _idStrLoop)
		{
			FlagWaitShow=true;
			if(flagKeepMusic)
			{
				flagKeepMusic=false;
			}
			else
			{
				idStrLoopAnt=_idStrLoop;
				switch(idStrLoopAnt)
				{
				case "game":
					switch(idMusicGame)
					{
					case 0:
						if(arLoopsMusica0==null)
						{
							arLoopsMusica0= new AudioClip[2];
							arLoopsMusica0[0]=Resources.Load("Audios/Music/musicaA0") as AudioClip;
							arLoopsMusica0[1]=Resources.Load("Audios/Music/musicaA1") as AudioClip;
						}
						arLoopsAct=arLoopsMusica0;
						break;
					case 1:
						if(arLoopsMusica1==null)
						{
							arLoopsMusica1= new AudioClip[2];
							arLoopsMusica1[0]=Resources.Load("Audios/Music/musicaA2") as AudioClip;
							arLoopsMusica1[1]=Resources.Load("Audios/Music/musicaA3") as AudioClip;
						}
						arLoopsAct=arLoopsMusica1;
						break;
					case 2:
						if(arLoopsMusica2==null)
						{
							arLoopsMusica2= new AudioClip[2];
							arLoopsMusica2[0]=Resources.Load("Audios/Music/musicaB0") as AudioClip;
							arLoopsMusica2[1]=Resources.Load("Audios/Music/musicaB1") as AudioClip;
						}
						arLoopsAct=arLoopsMusica2;
						break;
					case 3:
						if(arLoopsMusica3==null)
						{
							arLoopsMusica3= new AudioClip[2];
							arLoopsMusica3[0]=Resources.Load("Audios/Music/musicaB2") as AudioClip;
							arLoopsMusica3[1]=Resources.Load("Audios/Music/musicaB3") as AudioClip;
						}
						arLoopsAct=arLoopsMusica3;
						break;
					}
					loopsVolume=1.0f;
					break;
				case "menu":
					if(arLoopsMenu==null)
					{
						arLoopsMenu= new AudioClip[1];
						arLoopsMenu[0]=Resources.Load("Audios/Music/menu") as AudioClip;
					}
					arLoopsAct=arLoopsMenu;
					loopsVolume=0.5f;
					break;
				}
			
				if(flagActiu && flagMusic==Shared.TRUE)
				{
					// Random.Range with ints excludes the upper bound, so the index runs from 0 to
					// Length-1. For the one-clip menu set, it is always 0.
					idMusicArray=Random.Range(0, arLoopsAct.Length);
					music.clip=arLoopsAct[idMusicArray];
					// Starts silent, and iTween raises the volume to loopsVolume over one second
					// of unscaled time, so the fade also runs while the game is paused.
					music.volume=0;
					Hashtable args = new Hashtable();
					args.Add ("ignoretimescale", true);
					args.Add ("volume", loopsVolume);
					args.Add ("time", 1.0); 
					args.Add ("audiosource", music);
					iTween.AudioTo (musicGo, args);
					music.loop=true;
					// A single clip loops by itself, so the chaining of an earlier set stops.
					flagLoops=false;
					if(arLoopsAct.Length>1)
					{
						// Schedules the switch slightly early. For example, a 30 s clip with a
						// 0.02 s fixed step gives now + 29.92 s. With looping off, the clip ends
						// instead of repeating, and FixedUpdate starts the next one.
						timeLoopAnt=Time.realtimeSinceStartup+music.clip.length-offsetLoop-Time.fixedDeltaTime;
						flagLoops=true;
						music.loop=false;
					}
					music.Play();
					
				}
			}
			FlagWaitShow=false;
		}
		/// <summary>
		/// Does nothing unless chaining is on and the switch time has passed. It then plays the
		/// next clip at full loopsVolume, either at random or in order with wrap-around. Setting
		/// loop to true lets that clip repeat on its own until the next switch replaces it.
		/// </summary>
		static public void FixedUpdate()
		{
			if(flagLoops && flagActiu && flagMusic==Shared.TRUE && Time.realtimeSinceStartup>=timeLoopAnt)
			{
				music.volume=loopsVolume;
				music.loop=true;
				if(flagAleatori)
				{
					idMusicArray=Random.Range(0, arLoopsAct.Length);
				}
				else
				{
					idMusicArray++;
					if(idMusicArray>=arLoopsAct.Length)
					{
						idMusicArray=0;
					}
				}
				music.clip=arLoopsAct[idMusicArray];
				music.Play();
				timeLoopAnt=Time.realtimeSinceStartup+music.clip.length-offsetLoop-Time.fixedDeltaTime;
			}
		}
		/// <summary>
		/// Shows the current clip name, its length, and the seconds left before the next chained
		/// switch.
		/// </summary>
		static public void OnGuii()
		{
			if(music.clip!=null)
			{
				GUI.Label(new Rect(10, Shared.screenH*0.5f, 400, 40), "Audio: "+music.clip.name+" : "+music.clip.length+" / "+(timeLoopAnt-Time.realtimeSinceStartup), "statsTxt");
			}
		}

	/// <summary>
	/// Places the close button at the top-right corner of a box of width _boxW centred on screen: x
	/// is screenWhalf + _boxW/2 - 48 and y is _top - 48. ButtonNoTxtToast skips the
	/// Toast.flagInteraction check, so this button still responds when other buttons are locked.
	/// </summary>
	static public bool DrawClose(float _boxW, float _top)
	{
		if(ButtonNoTxtToast(new Rect(Shared.screenWhalf+_boxW*0.5f-48, _top-48, Shared.botRodo, Shared.botRodo), "botoClose"))
		{
			return true;
		}
		return false;
	}
	static public void PlayMusicOnce(AudioClip _audioClip)
	{
		// Clearing flagLoops first stops FixedUpdate from replacing this clip with a chained loop
		// clip.
		flagLoops=false;
		if(flagActiu && flagMusic==Shared.TRUE)
		{
			music.loop=false;
			music.clip=_audioClip;
			music.Play();			
		}				
	}
	static public void Pitch(float _pitch)
	{
		audio.pitch=_pitch;
	}
	static public void PlayOneShot(AudioClip _audioClip)
	{
		if(flagActiu && flagAudio==Shared.TRUE)
		{
			audio.PlayOneShot(_audioClip, 1.0f);
		}

	}
	static public void PlayOneShot(AudioClip _audioClip, float _volume)
	{
		if(flagActiu && flagAudio==Shared.TRUE)
		{
			audio.PlayOneShot(_audioClip, _volume);
		}
		
	}
	/// <summary>
	/// The pitch is set on the shared effect source before the flag check and stays on it, so later
	/// one-shots use this pitch until Pitch or this overload changes it.
	/// </summary>
	static public void PlayOneShot(AudioClip _audioClip, float _volume, float _pitch)
	{
		audio.pitch=_pitch;
		PlayOneShot(_audioClip, _volume);
	}

	static public void PlayOneShotScene(AudioSource _audio, AudioClip _audioClip)
	{
		if(flagActiu && flagAudio==Shared.TRUE)
		{
			_audio.PlayOneShot(_audioClip, 1.0f);
		}
		
	}
	/// <summary>
	/// Uses the second marble source, so the one-shot plays alongside the looping state sound
	/// without replacing it.
	/// </summary>
	static public void PlayCanica(AudioClip _audioClip)
	{
		if(flagActiu && flagAudio==Shared.TRUE && flagCanica)
		{
			audioCanica2.PlayOneShot(_audioClip, 1.0f);
		}
	}
	static public void PlayCanica(AudioClip _audioClip, float _volume)
	{
		if(flagActiu && flagAudio==Shared.TRUE && flagCanica)
		{
			audioCanica2.PlayOneShot(_audioClip, _volume);
		}
	}
	//Buttons
	static public bool Button(Rect _rect, string _txt)
	{
		if(Toast.flagInteraction)
		{
			if(GUI.Button(_rect, new GUIContent(_txt, _txt)))
			{
				PlayOneShot(botoDown);
				return true;
			}
			return false;
		}
		else
		{
			GUI.Label(_rect, new GUIContent(_txt, _txt));
			return false;
		}
	}
	/// <summary>
	/// Ignores Toast.flagInteraction, so this button responds whether interaction is locked or not.
	/// </summary>
	static public bool ButtonToast(Rect _rect, string _txt)
	{
		if(GUI.Button(_rect, new GUIContent(_txt, _txt)))
		{
			PlayOneShot(botoDown);
			return true;
		}
		return false;
	}
	static public bool ButtonToastPetit(Rect _rect, string _txt)
	{
		if(GUI.Button(_rect, new GUIContent(_txt, _txt), "botoMenuPetit"))
		{
			PlayOneShot(botoDown);
			return true;
		}
		return false;
	}
	static public bool ButtonMain(Rect _rect, string _txt)
	{
		if(Toast.flagInteraction)
		{
			if(GUI.Button(_rect, new GUIContent(_txt, _txt)))
			{
				PlayOneShot(botoDownMain);
				return true;
			}
			return false;
		}
		else
		{
			GUI.Label(_rect, new GUIContent(_txt, _txt));
			return false;
		}
	}
	static public bool Button(Rect _rect, string _txt, string _stil)
	{
		if(Toast.flagInteraction)
		{
			if(GUI.Button(_rect, new GUIContent(_txt, _txt), _stil))
			{
				PlayOneShot(botoDown);
				return true;
			}
			return false;
		}
		else
		{
			GUI.Label(_rect, new GUIContent(_txt, _txt), _stil);
			return false;
		}
	}
	static public bool ButtonMain(Rect _rect, string _txt, string _stil)
	{
		if(Toast.flagInteraction)
		{
			if(GUI.Button(_rect, new GUIContent(_txt, _txt), _stil))
			{
				PlayOneShot(botoDownMain);
				return true;
			}
			return false;
		}
		else
		{
			GUI.Label(_rect, new GUIContent(_txt, _txt), _stil);
			return false;
		}
	}
	/// <summary>
	/// The style name also serves as the tooltip, because the button has no text.
	/// </summary>
	static public bool ButtonNoTxt(Rect _rect, string _stil)
	{
		if(Toast.flagInteraction)
		{
			if(GUI.Button(_rect, new GUIContent(string.Empty, _stil), _stil))
			{
				PlayOneShot(botoDown);
				return true;
			}
			return false;
		}
		else
		{
			GUI.Label(_rect, new GUIContent(string.Empty, _stil), _stil);
			return false;
		}
	}
	static public bool ButtonNoTxtToast(Rect _rect, string _stil)
	{
		if(GUI.Button(_rect, new GUIContent(string.Empty, _stil), _stil))
		{
			PlayOneShot(botoDown);
			return true;
		}
		return false;
	}
	static public void UpdateBAD()
	{
	}
}
