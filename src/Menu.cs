/*
 * Drives a Unity game's main menu scene. It starts the Facebook SDK, logs in, registers the player
 * with the game server and posts score shares, and it builds the theme, difficulty, ranking and
 * achievement screens. Most screen changes are delayed through setTimeout, which runs a delegate
 * on this component's coroutines, so animations start one after another. Saved progress is kept as
 * a JSON string in PlayerPrefs and parsed into Est.progress in Start. The Facebook steps are
 * chained callbacks: ConectarFace, LoginCallback, CallbackNome and then the server reply, which
 * calls ShareFacebook again when tentouPublicar is set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;
public class Menu : MonoBehaviour {

	/// <summary>
	/// Static lock for PassaRanking. It is false while a ranking page turns and is set back to true
	/// two seconds later.
	/// </summary>
	public static bool pode = true;
	/// <summary>
	/// Update clears this when the mouse button is released and then eases btPlay back toward x 0.
	/// </summary>
	public bool onDragPlay = false;
	private Transform btPlay;
	/// <summary>
	/// ShareFacebook sets this when a share is requested. If a login has to happen first,
	/// CallbackNome sees it and retries the share after registration. It is cleared once the server
	/// returns the share data.
	/// </summary>
	public bool tentouPublicar;

	/// <summary>
	/// FB.Init calls this from Awake. Until it runs, ConectarFace returns without doing anything.
	/// </summary>
	void OnInitComplete() {
		Est.faceInit = true;
	}

	public void ConectarFace () {
		if(!Est.faceInit) {
			return;
		}
		// Requests login with an empty permission scope.
		FB.Login (string.Empty, LoginCallback);
	}
	void LoginCallback(FBResult result) {
		// A login error is dropped without any message. The chain goes on to the "me" request only
		// on success with an active session.
		if (result.Error != null) {
		} else {
			if (FB.IsLoggedIn) {
				FB.API("me", Facebook.HttpMethod.GET, CallbackNome);
			}
		}
	}
	void CallbackNome(FBResult result){
		if (!string.IsNullOrEmpty(result.Error))
		{
			Debug.Log("CallbackNome Error Response:" + result.Error);
		}else{
			// The "me" reply is read as a JSON object. The id and name are read with the indexer,
			// so a missing key throws. A missing email is stored as "privado".
			var dict = Json.Deserialize(result.Text.Trim()) as Dictionary<string, object>;
			PlayerPrefs.SetString("idFacebook", dict["id"].ToString());
			if(dict.ContainsKey("email")){
				PlayerPrefs.SetString("emailFacebook", dict["email"].ToString());
			}else{
				PlayerPrefs.SetString("emailFacebook", "privado");
			}
			PlayerPrefs.SetString("nomeFacebook", dict["name"].ToString());
				
			Debug.Log("CallbackNome nomeFacebook:" + dict["name"].ToString());

			Est.faceMe = true;
		Debug.LogWarning("tentouPublicar " + tentouPublicar); 
		// Registers the stored id, email, name and current theme with the server. int.Parse turns
		// the reply into the player id kept under "id", which SendScore, the ranking and Flurry
		// use. A non-numeric reply throws.
		Est.server.Send(new Requests.InicioReq(PlayerPrefs.GetString("idFacebook"),PlayerPrefs.GetString("emailFacebook"),PlayerPrefs.GetString("nomeFacebook"),Est.tema),(resp) => {
				Debug.LogWarning("ConectarFacebook : " + resp);
				PlayerPrefs.SetInt("id", int.Parse(resp));
		
				// Uses the same logged-in sprite that Start picks when a Facebook id is already
				// stored.
				GameObject.Find("btFace").GetComponent<tk2dSprite>().SetSprite("BTN-facebook_out");
			
				if (tentouPublicar) {
					ShareFacebook();
				}
			
			});
		}
	}

	public void ShareFacebook () {
		Debug.LogWarning("ShareFacebook " + Est.faceMe);
		tentouPublicar = true;

		// Without a loaded profile the share goes through the login chain instead, and
		// tentouPublicar brings it back here.
		if(Est.faceMe) {
			// The server reply is JSON with link, linkName, linkCaption, linkDescription and
			// picture. "[@@@]" in the description is replaced by the score, so "made [@@@] points"
			// with 120 points becomes "made 120 points".
			Est.server.Send(new Requests.capitaoBoomerangReq("spotter"),(resp) => {
				Debug.LogWarning("USERID " + FB.UserId + " resp " + resp);
				tentouPublicar = false;
				var dict = Json.Deserialize(resp.Trim()) as Dictionary<string, object>;
				string link = dict["link"].ToString();
				FB.Feed (string.Empty,link,dict["linkName"].ToString(),dict["linkCaption"].ToString(),dict["linkDescription"].ToString().Replace("[@@@]",Est.pontos.ToString()),dict["picture"].ToString(),string.Empty, string.Empty, string.Empty, string.Empty,null,LogCallbackShare);
			});
		} else {
			ConectarFace();
		}
	}

	public void LogCallbackShare (FBResult response) {
		Debug.Log(response.Text);
	}

	void OnHideUnity(bool isGameShown) {
		Debug.Log("Is game showing? " + isGameShown);
	}

	
	/// <summary>
	/// Number of ranking rows, rank0 to rank7, that are placed and filled on each page.
	/// </summary>
	private int maxR = 8;
	/// <summary>
	/// Index of the enlarged achievement. It is -1 until ConquistasMenu sets it to 0.
	/// </summary>
	int conqSel = -1;

	/// <summary>
	/// Version of the stored progress layout. Start overwrites the saved progress when this is
	/// higher than the stored verJson.
	/// </summary>
	private int verJson = 2;

	/// <summary>
	/// Registers this component as Est.menu. The faceInit guard keeps a reloaded scene from running
	/// FB.Init a second time.
	/// </summary>
	void Awake () {
		Est.menu = this;
		if(!Est.faceInit){
		FB.Init(OnInitComplete, OnHideUnity);
		}
	}

	/// <summary>
	/// Theme keys for the ranking pages, cycled by currentRank. These are separate from Est.temas,
	/// which the theme screen uses.
	/// </summary>
	string[] temas = new string[] {"praca","quarto","shopping","mercado","departamento"};
	private string FLURRY_API = "YOUR_FLURRY_API_KEY";

	void Start () {

		DialogManager.Instance.SetLabel("Ok", "Cancelar", "Sair");

		// On first launch this seeds storage with the defaults in Est.progress.
		if(!PlayerPrefs.HasKey("progress")){
			PlayerPrefs.SetString("progress",Json.Serialize(Est.progress));
		}

		// A stored version of 1, or no version (read as 0), is lower than 2. The progress is then
		// replaced by the defaults and 2 is saved, so later launches skip this step.
		if(verJson>PlayerPrefs.GetInt("verJson",0)) {
			PlayerPrefs.SetString("progress",Json.Serialize(Est.progress));
			PlayerPrefs.SetInt("verJson",verJson);
		}

		// From here on Est.progress always comes from storage, so its default contents matter only
		// on first launch or after a version bump.
		string add = PlayerPrefs.GetString("progress");
		Est.progress = (IDictionary)Json.Deserialize(add);
		print(add);

		GameObject.Find("btSomDORLEZO").GetComponent<tk2dSprite>().SetSprite(Est.som?"BTN-som":"BTN-som-off");

		btPlay = GameObject.Find("btPlay").transform;

		// Layout scale. Screens wider than 3:2 fit their height to 640 and the others fit their
		// width to 960. For example, 960x640 gives 1, and 1024x768 gives 1024/960, about 1.067.
		if(Est.sw/Est.sh>1.5f){
			Est.tempProp = Est.sh/640f;
		}else{
			Est.tempProp = Est.sw/960f;
		}

		// When the game scene returns with toTela set to "telaFinal", the final score is shown and
		// submitted.
		if(Est.toTela=="telaFinal") {
			GameObject.Find("pontosFinal").GetComponent<tk2dTextMesh>().text = Est.pontos.ToString();
			SendScore();
		} else {
		
		}
		Est.telaAtual = "telaInicial";
		// Shows the requested screen, then resets toTela so the next load opens the home screen.
		Interface.showElement(Est.toTela,1);
		Est.toTela = "telaInicial";
		// A stored Facebook id longer than one character counts as logged in.
		if(PlayerPrefs.GetString("idFacebook",string.Empty).Length>1) {
			GameObject.Find("btFace").GetComponent<tk2dSprite>().SetSprite("BTN-facebook_out");
		} else {
			GameObject.Find("btFace").GetComponent<tk2dSprite>().SetSprite("BTN-facebook");
		}
		FlurryAgent.Instance.onStartSession(FLURRY_API);
		// An id of 0 means the server has not registered the player yet.
		if (PlayerPrefs.GetInt("id") !=0) {
			FlurryAgent.Instance.setUserID(PlayerPrefs.GetInt("id").ToString());
		}
	}

	public void SendScore () {
		// Sends id 0 when the player never registered.
		Est.server.Send(new Requests.ScoreReq(PlayerPrefs.GetInt("id",0),Est.pontos,Est.tema),(resp) => {
			Debug.LogWarning("SendScore : " + resp);
		});
	}

	public enum Eventos{
		AbrirJogo,
		Ranking,
		Conquistas,
		English,
		Spanish,
		Jogo,
		GameOver,
		Inicial,
		Tema
		
	}
	/// <summary>
	/// Flurry event names for RegistrarEvento. An enum value with no entry here would throw on
	/// lookup.
	/// </summary>
	public Dictionary<Eventos, string> _eventos = new Dictionary<Eventos, string>
	{
		{Eventos.AbrirJogo,		"AbrirJogo"		},
		{Eventos.Ranking,       "Ranking"		}, 
		{Eventos.Conquistas,    "Conquistas"    },
		{Eventos.English,		"English"		},
        {Eventos.Spanish,		"Spanish"		},
		{Eventos.Jogo,			"Jogo"			},
		{Eventos.GameOver,		"GameOver"		},
		{Eventos.Inicial,		"Inicial"		},
		{Eventos.Tema,		    "Tema"		    }
	};
	public void TelaTema() {	
		
		GameObject.Find("temaTitle").GetComponent<tk2dTextMesh>().text = Est.lingua == 0 ? "choose the theme" : "elegir el tema";
		Est.tema = string.Empty;
		// After 0.3 s the difficulty buttons are parked at y -700 and the themes at y -600, then
		// each theme slides up.
		setTimeout(delegate {
			Interface.showElement("telaTema",1);

			GameObject.Find("btFacil").transform.localPosition = new Vector3(0,-700,0);
			GameObject.Find("btMedio").transform.localPosition = new Vector3(0,-700,0);
			GameObject.Find("btDificil").transform.localPosition = new Vector3(0,-700,0);

			for(int i=0; i<Est.temas.Count; i++) {
				// For example, theme 0 sits at x -340 and theme 4 at x 340.
				GameObject.Find("tema"+i).transform.localPosition = new Vector3(-340+i*170,-600,-5);
				
				GameObject.Find("nomeTema"+i).GetComponent<tk2dTextMesh>().text = Est.lingua==0?Est.temasEng[i]:Est.temasEsp[i];
				
				bool isLoc = false;
				
				// Theme i opens only when the previous theme's "facil" score for the current
				// language is at least 1. Theme 0 is always open. A locked theme also has its
				// collider turned off.
				if(i>0){
					IDictionary data = (IDictionary)Est.progress[Est.temas[(i-1)]];
					print(i + " " + Est.temas[(i-1)]);
					float n = float.Parse(((IList)data["facil"])[Est.lingua].ToString());
					if(n<1){
						isLoc=true;
					}
				}
				
				if(isLoc){
					GameObject.Find("tema"+i).collider.enabled=false;
					GameObject.Find("tema"+i).GetComponent<tk2dSprite>().SetSprite("btn_tema_locked");
				}else{
					GameObject.Find("tema"+i).collider.enabled=true;
					GameObject.Find("tema"+i).GetComponent<tk2dSprite>().SetSprite("btn_tema_"+Est.temas[i]);
				}
			}
			
			for(int i=0; i<Est.temas.Count; i++) {
				// Delays of 0.4, 0.5, 0.6 and so on make each theme rise 0.1 s after the one
				// before it.
				reposObj(GameObject.Find("tema"+i), new Vector2(-340+i*170,-40), 0.4f + 0.1f*i);
			}
		}, 0.3f);
	}

	public void EscolheDificuldade(int n) {
		Transform btTema = GameObject.Find("tema"+n).transform;
		for(int i=0; i<Est.temas.Count; i++) {
			if(i!=n){
				// Every other theme drops off screen, while the chosen one moves to (-100, -40).
				reposObj(GameObject.Find("tema"+i), new Vector2(-340+i*170,-600), 0.1f * i);
			}else{
				reposObj(GameObject.Find("tema"+i), new Vector2(-100,-40), 0.5f);
			}
		}

		setTimeout(delegate {
			// Est.tema must already hold the chosen theme key when this timer fires 0.7 s later.
			IDictionary data = (IDictionary)Est.progress[Est.tema];
			
			GameObject btFacil = GameObject.Find("btFacil");
			GameObject btMedio = GameObject.Find("btMedio");
			GameObject btDificil = GameObject.Find("btDificil");
			
			// Each difficulty is a list indexed by Est.lingua. A negative value means locked, 0
			// shows "0" with no star, and a positive value shows the star and the score.
			float fc = float.Parse(((IList)data["facil"])[Est.lingua].ToString());
			float md = float.Parse(((IList)data["medio"])[Est.lingua].ToString());
			float dc = float.Parse(((IList)data["dificil"])[Est.lingua].ToString());
			if(fc==0){
				btFacil.transform.Find("star").renderer.enabled = false;
				btFacil.transform.Find("pontos").GetComponent<tk2dTextMesh>().text = "0";
			}else{
				btFacil.transform.Find("star").renderer.enabled = true;
				btFacil.transform.Find("pontos").GetComponent<tk2dTextMesh>().text = fc.ToString();
			}
			// A locked level shows "bloqueado", clears its texts and turns off its collider so it
			// cannot be tapped.
			if(md<0){
				btMedio.GetComponent<tk2dSprite>().SetSprite("bloqueado");
				btMedio.transform.Find("star").renderer.enabled = false;
				btMedio.transform.Find("pontos").GetComponent<tk2dTextMesh>().text =  string.Empty;
				btMedio.transform.Find("nivel").GetComponent<tk2dTextMesh>().text = string.Empty;
				btMedio.collider.enabled=false;
			}else{
				btMedio.collider.enabled=true;
				btMedio.GetComponent<tk2dSprite>().SetSprite("nivel_box");
				btMedio.transform.Find("nivel").GetComponent<tk2dTextMesh>().text = "Nível 2";
				if(md==0){
					btMedio.transform.Find("star").renderer.enabled = false;
					btMedio.transform.Find("pontos").GetComponent<tk2dTextMesh>().text = "0";
				}else{
					btMedio.transform.Find("star").renderer.enabled = true;
					btMedio.transform.Find("pontos").GetComponent<tk2dTextMesh>().text = md.ToString();
				}
			}
			if(dc<0){
				btDificil.GetComponent<tk2dSprite>().SetSprite("bloqueado");
				btDificil.transform.Find("star").renderer.enabled = false;
				btDificil.transform.Find("pontos").GetComponent<tk2dTextMesh>().text =  string.Empty;
				btDificil.transform.Find("nivel").GetComponent<tk2dTextMesh>().text = string.Empty;
				btDificil.collider.enabled=false;
			}else{
				btDificil.collider.enabled=true;
				btDificil.GetComponent<tk2dSprite>().SetSprite("nivel_box");
				btDificil.transform.Find("nivel").GetComponent<tk2dTextMesh>().text = "Nível 3";
				if(dc==0){
					btDificil.transform.Find("star").renderer.enabled = false;
					btDificil.transform.Find("pontos").GetComponent<tk2dTextMesh>().text = "0";
				}else{
					btDificil.transform.Find("star").renderer.enabled = true;
					btDificil.transform.Find("pontos").GetComponent<tk2dTextMesh>().text = dc.ToString();
				}
			}

			setTimeout(delegate {
				// Each button starts 35 units right of the theme's world x and slides to local x
				// 130, growing from 0.7 width. The buttons start 0.1 s apart.
				btFacil.transform.localPosition = new Vector3(btTema.position.x+35, 50,0);
				iTween.MoveTo(btFacil,iTween.Hash("islocal",true,"x",130,"y",50,"time",0.4f));
				iTween.ScaleFrom(btFacil,iTween.Hash("x",0.7,"time",0.4f));
			}, 0.0f);
			setTimeout(delegate {
				btMedio.transform.localPosition = new Vector3(btTema.position.x+35, -15,0);
				iTween.MoveTo(btMedio,iTween.Hash("islocal",true,"x",130,"y",-15,"time",0.4f));
				iTween.ScaleFrom(btMedio,iTween.Hash("x",0.7,"time",0.4f));
			}, 0.1f);
			setTimeout(delegate {
				btDificil.transform.localPosition = new Vector3(btTema.position.x+35, -80,0);
				iTween.MoveTo(btDificil,iTween.Hash("islocal",true,"x",130,"y",-80,"time",0.4f));
				iTween.ScaleFrom(btDificil,iTween.Hash("x",0.7,"time",0.4f));
			}, 0.2f);
		}, 0.7f);
	}

	/// <summary>
	/// Tweens the object to a local x and y over 0.4 s after tempo seconds. The z value is read
	/// from the world position.
	/// </summary>
	void reposObj(GameObject obj, Vector2 nPos, float tempo) {
		setTimeout(delegate{
			iTween.MoveTo(obj,iTween.Hash("islocal",true,"x",nPos.x,"y", nPos.y,"z", obj.transform.position.z,"time",0.4f));
		},tempo);
	}

	/// <summary>
	/// The Vector2 here is the target scale, not a position.
	/// </summary>
	void rescaleObj(GameObject obj, Vector2 nPos, float tempo) {
		setTimeout(delegate{
			iTween.ScaleTo(obj,iTween.Hash("x",nPos.x,"y", nPos.y,"time",0.4f));	
		},tempo);
	}

	public void AbreGame() {

		Interface.hideElement("telaTema",1);

		setTimeout(delegate {
			// Loads the scene named "game_" plus the theme, for example "game_praca".
			Application.LoadLevel("game_"+Est.tema);
		},0.5f);
	}

	[HideInInspector]public int currentRank;

	public void Ranking(){	
		setTimeout(delegate{
			Interface.showElement("telaRanking",1);
		},0.3f);

		for(int i=0;i<maxR;i++){
			Transform t = GameObject.Find("rank"+i).transform;
			// Rows are parked at x 1000 so the first page, with dir 1, slides in from the right.
			t.localPosition= new Vector3(1000,120-50*i,0);
		}

		currentRank = 0;
		UpdateRanking(1);
	}

	public void UpdateRanking(float dir){

		GameObject.Find("temaTxt").GetComponent<tk2dTextMesh>().text = temas[currentRank];
		// The reply holds the rows joined by '$', each as "name,score", then '%', the player's
		// score, '%', and the player's position. For "ana,50$bob,40$%30%5", two rows are filled,
		// rows 2 to 7 stay blank, and row 4 is highlighted with score 30.
		Est.server.Send(new Requests.PosicaoRankingReq(PlayerPrefs.GetInt("id",0), 1, temas[currentRank]),(resp) => {
			print(resp);
			string[] spl = resp.Split('%');
			string score = spl[1];
			int myPos = int.Parse(spl[2]);
			string[] arrScore = spl[0].Split('$');

			for(int i=0; i<maxR; i++){
				Transform t = GameObject.Find("rank"+i).transform;
				t.GetComponent<tk2dSprite>().SetSprite("ranking_nome");
				
				// Rows enter from x 1000 when dir is 1 and from x -1000 when dir is -1.
				t.localPosition= new Vector3(1000*dir,120-50*i,0);
				reposObj(t.gameObject, new Vector2(50,120-50*i), 0.3f + i*0.05f);
				if(i<arrScore.Length-1){
					string[] arrN = arrScore[i].Split(',');
					t.Find("pos").GetComponent<tk2dTextMesh>().text = (i+1).ToString();
					t.Find("nome").GetComponent<tk2dTextMesh>().text = arrN[0];
					t.Find("score").GetComponent<tk2dTextMesh>().text = arrN[1];
				}else{
					t.Find("pos").GetComponent<tk2dTextMesh>().text = string.Empty;
					t.Find("nome").GetComponent<tk2dTextMesh>().text = string.Empty;
					t.Find("score").GetComponent<tk2dTextMesh>().text = string.Empty;
				}
				
				t.Find("nome").GetComponent<tk2dTextMesh>().color = new Color(0.6f,0.4f,0.65f);
			}

			// A position past the last row is clamped to it, so myPos 12 marks row 7 and shows
			// "12". A myPos of 0 or less marks no row.
			int mPos = Mathf.Min(myPos,maxR)-1;
			if(mPos>=0){
				Transform t = GameObject.Find("rank"+(mPos)).transform;
				t.GetComponent<tk2dSprite>().SetSprite("ranking_meu_nome");
				t.Find("pos").GetComponent<tk2dTextMesh>().text = myPos.ToString();
				t.Find("nome").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetString("nomeFacebook");
				t.Find("nome").GetComponent<tk2dTextMesh>().color = new Color(0.05f,0.7f,0);
				t.Find("score").GetComponent<tk2dTextMesh>().text = score;
			}
		});
	}

	public void PassaRanking(int dir){
		if(!pode){
			return;
		}
		pode=false;
		// The index wraps around, so going back from 0 lands on 4 and going forward from 4 lands
		// on 0. The rows leave in the direction opposite to the new page's entry.
		currentRank+=dir;
		if(currentRank<0){
			currentRank = temas.Length-1;
		}
		if(currentRank>=temas.Length){
			currentRank = 0;
		}
		for(int i=0; i<maxR; i++){
			reposObj(GameObject.Find("rank"+i),new Vector2(-1000*dir,120-50*i), i*0.05f);
		}
		setTimeout(delegate{ UpdateRanking(dir);},0.8f);
		setTimeout(delegate{ pode=true;},2f);
	}

	public void ConquistasMenu(){
		Interface.hideElement("telaInicial",1);

		conqSel = 0;
		// Achievements are parked at x 9999 at full scale. The screen appears after 0.3 s and the
		// grid fills 0.5 s after that.
		for(int i=0; i<Conquistas.conquistas.Length; i++){
			Transform t = GameObject.Find("conq_"+i).transform;
			t.transform.localScale = Vector3.one;
			t.transform.localPosition = new Vector3(9999,0,0);
		}
		setTimeout(delegate {
			Interface.showElement("telaConquistas",1);
			setTimeout(delegate {
				UpdateConquistas();
			},0.5f);
		}, 0.3f);
	}

	void UpdateConquistas() {
		for(int i=0; i<Conquistas.conquistas.Length; i++){
			Transform t = GameObject.Find("conq_"+i).transform;
			// The grid has five columns 170 apart and rows 150 apart. For example, i=7 sits at x
			// 0, y -100.
			t.transform.localPosition = new Vector3(-340+(i%5)*170,50+Mathf.Floor(i/5)*-150,0);
			t.transform.localScale = Vector3.zero;
			rescaleObj(t.gameObject, new Vector2(1,1), i*0.1f);
			// A stored "conqN" value of 1 marks the achievement as earned and picks the "_y"
			// sprite. Any other value picks "_n".
			if(PlayerPrefs.GetInt("conq"+i,0)==1){
				t.GetComponent<tk2dSprite>().SetSprite("conquista_" + Conquistas.conquistas[i]["sprite"] + "_y");
			}else{
				t.GetComponent<tk2dSprite>().SetSprite("conquista_" + Conquistas.conquistas[i]["sprite"] + "_n");
			}
		}
	}

	public void SelectConquista(int n){
		// Tapping the selected achievement again does nothing. Otherwise the previous one shrinks
		// back to 1 and the new one grows to 1.15.
		if(n==conqSel){
			return;
		}
		Transform t = GameObject.Find("conq_"+conqSel).transform;
		iTween.ScaleTo(t.gameObject,iTween.Hash("x",1f,"y",1f,"time",0.4f));

		conqSel = n;

		t = GameObject.Find("conq_"+conqSel).transform;
		iTween.ScaleTo(t.gameObject,iTween.Hash("x",1.15f,"y",1.15f,"time",0.4f));

		GameObject.Find("descricao").GetComponent<tk2dTextMesh>().text = (string)Conquistas.conquistas[n]["nome"];
	}

	void Update () {
		if(Input.GetMouseButtonUp(0)){
			onDragPlay = false;
		}

		// At the home screen Escape asks before quitting. On any other screen it returns to the
		// home screen.
		if(Input.GetKeyDown(KeyCode.Escape)){
			if(Est.telaAtual=="telaInicial"){
				DialogManager.Instance.ShowSelectDialog("Deseja abandonar o jogo?",(bool result)=>{
					if(result){
						Application.Quit();
					}
				});
			}else{
				Interface.hideElement(Est.telaAtual,1);
				Interface.showElement("telaInicial",1);
			}
		}

		// Dragging maps the mouse x, measured from screen center, into local units and clamps it
		// to ±200. For example, with sw 960, tempProp 1 and the mouse at 1200, 720 clamps to 200.
		// After release, x shrinks by 10% each frame: 200, 180, 162.
		Vector3 a = btPlay.localPosition;
		if(onDragPlay){
			a.x = (Input.mousePosition.x-Est.sw*0.5f)/Est.tempProp;
			a.x = Mathf.Clamp(a.x,-200,200);
			btPlay.localPosition = a;
		}else{
			a.x*=0.9f;
			btPlay.localPosition = a;
		}
	}


	public void RegistrarEvento(Eventos tipoEvento){
		FlurryAgent.Instance.logEvent(_eventos[tipoEvento]);
	}

	void OnDestroy() {
		// Closes the Flurry session opened in Start.
		FlurryAgent.Instance.onEndSession();
	}
	
	/// <summary>
	/// The delegate runs as a coroutine of this component, so it stops if the object is destroyed,
	/// as on the scene load in AbreGame.
	/// </summary>
	public void setTimeout(System.Action a, float tempo) {
		StartCoroutine( SETTIMEOUT(a, tempo) );
	}

	public IEnumerator SETTIMEOUT(System.Action a, float tempo) { // CALL LATER
		// WaitForSeconds counts scaled time, so Time.timeScale stretches these delays.
		yield return new WaitForSeconds(tempo);
		a();
	}
}
