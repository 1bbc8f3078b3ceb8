/*
 * Pans and zooms a large picture by moving this object's camera, and turns taps on the picture
 * into item picks. One finger drags the view with inertia, two fingers pinch to zoom, and the Z
 * and X keys step the zoom. Every path clamps the zoom to 0.85–1.75 and the position so the screen
 * stays over the 1440×1248 image. A release counts as a pick only when mecheu shows no recent drag
 * or pinch. It then raycasts to an Item, which asks Est.main whether the find is wanted, or the
 * error marker is shown.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class Imagem : MonoBehaviour {

	private tk2dCamera cam;
	private Vector3 ultimaPosicaoToque;
	private Vector3 velSwipe;
    /// <summary>
    /// Screen size in reference units (pixels divided by Est.tempProp), used as the visible area
    /// when clamping the pan.
    /// </summary>
    private float swc;
    private float shc;
	
	private Vector2 lastPos0 = Vector2.zero;
	private Vector2 lastPos1 = Vector2.zero;
	private float zZoom = 1f;
	
	private float widthImg = 1440;
	private float heightImg = 1248;

    /// <summary>
    /// Seconds during which a release is not treated as a tap. Drags and pinches set it, and it
    /// only counts down while no drag is active.
    /// </summary>
    private float mecheu;
    private float lastClickTime;

	void Start () {

        AudioClip audioE = (AudioClip)Resources.Load("Sons/trilha_" +Est.tema , typeof(AudioClip));
        audio.clip = audioE;
        audio.Play();

		cam = camera.GetComponent<tk2dCamera>();
		
		// Scale against a 960×640 reference: a screen wider than 3:2 is fitted by height,
		// otherwise by width.
		if(Est.sw/Est.sh > 3f/2f){
            Est.tempProp = Est.sh / 640.0f;
        }else{
            Est.tempProp = Est.sw / 960.0f;
        }
		
		// Example: with tempProp 1.6875 on a 1920×1080 screen, swc ≈ 1137.8 and shc = 640.
		swc = (Screen.width / Est.tempProp);
		shc = (Screen.height / Est.tempProp);
		
		zZoom = Mathf.Clamp(zZoom, 0.85f, 1.75f);
		cam.ZoomFactor = zZoom;

        // Parks the rapid-click blocker off screen when the scene starts.
        GameObject.Find("block").transform.position = new Vector3(9999, 0, 0);
    }

    // Update is called once per frame

    void Update () {
        if (Est.main.gameOver) return;

		var posicao = transform.position;

		if(Input.touchCount == 2){
			ultimaPosicaoToque = Vector3.zero;
			velSwipe = Vector3.zero;
			
			Touch touchZero = Input.GetTouch(0);
			Touch touchOne = Input.GetTouch(1);
			
			// Zero means the pinch has just begun, so there is no previous distance to compare
			// against.
			if(lastPos0 != Vector2.zero){
				Vector2 touchZeroLastPos = lastPos0;
				Vector2 touchOneLastPos = lastPos1;
				
				float oldTouchDistance = (touchZeroLastPos - touchOneLastPos).magnitude;
				float currentTouchDistance = (touchZero.position - touchOne.position).magnitude;

				// Zoom scales by the ratio of the finger spreads. Fingers moving from 200 to 300
				// px apart multiply the zoom by 1.5 before the clamp.
				zZoom *= (currentTouchDistance / oldTouchDistance);
			}
			
			lastPos0 = touchZero.position;
			lastPos1 = touchOne.position;
			
			zZoom = Mathf.Clamp(zZoom, 0.85f, 1.75f);
			cam.ZoomFactor = zZoom;
            mecheu = 0.3f;
		}else{
			if (Input.GetMouseButtonDown(0)){
				ultimaPosicaoToque = Input.mousePosition;
			}
			if (Input.GetMouseButtonUp(0)){
				ultimaPosicaoToque = Vector3.zero;
			}
			
			lastPos0 = lastPos1 = Vector2.zero;
			
			if(ultimaPosicaoToque != Vector3.zero){
                // Converts this frame's pointer movement from screen pixels into world units at
                // the current zoom. The value is kept after release and acts as inertia.
                velSwipe = (ultimaPosicaoToque - Input.mousePosition) / (zZoom * Est.tempProp);
                if ((ultimaPosicaoToque - Input.mousePosition).magnitude > 5f)
                {
                    mecheu = 0.1f;
                }
				ultimaPosicaoToque = Input.mousePosition;
			}else{
				// With no drag, inertia loses 15% per frame and the tap-suppression timer runs
				// down.
				velSwipe *= 0.85f;
                mecheu -= Time.deltaTime;
			}
			
			posicao += velSwipe;
		}
		
		// Largest camera offset that keeps the screen inside the image. Example: at zoom 1 with
		// swc ≈ 1137.8, x allows 720 − 568.9 ≈ 151, and with shc 640, y allows 304. A non-positive
		// value means the screen is wider than the image, so x is pinned to 0.
		var posXCMax = ((widthImg*0.5f*zZoom - swc/2.0f)/zZoom);
		var posYCMax = ((heightImg*0.5f*zZoom - shc/2.0f)/zZoom);
        if (posXCMax > 0f)
        {
            transform.position = new Vector3(Mathf.Clamp(posicao.x, -posXCMax, posXCMax),
                                                 Mathf.Clamp(posicao.y, -posYCMax, posYCMax),
                                                 -100f);
        }else{
            transform.position = new Vector3(0f,
                                                 Mathf.Clamp(posicao.y, -posYCMax, posYCMax),
                                                 -100f);
        }
        if (Input.GetKeyDown(KeyCode.Z))
        {
            zZoom += 0.1f;
            zZoom = Mathf.Clamp(zZoom, 0.85f, 1.75f);
            cam.ZoomFactor = zZoom;

        }
        if (Input.GetKeyDown(KeyCode.X))
        {
            zZoom -= 0.1f;
            zZoom = Mathf.Clamp(zZoom, 0.85f, 1.75f);
            cam.ZoomFactor = zZoom;
        }

        // danger falls by one per second and feeds the rapid-click penalty below.
        Est.main.danger = Mathf.Max(0f, Est.main.danger - Time.deltaTime);
		if(mecheu > 0f)return;

		if(Input.GetMouseButtonUp(0)){
            Debug.Log(GameObject.Find("bloqueioPause").transform.position.y);
            // Picks are ignored while bloqueioPause sits at y 0. Interface.Start parks it at y
            // 10000.
            if (GameObject.Find("bloqueioPause").transform.position.y == 0f) return;

            // Each tap adds how much less than one second has passed since the last tap. Taps 0.2
            // s apart add 0.8 each, so three quick taps pass 2 and show the block for 3 s.
            Est.main.danger += Mathf.Max(1 - (Time.time - lastClickTime) , 0);
            if (Est.main.danger > 2)
            {
                Est.main.danger = 0;
                GameObject.Find("block").transform.localPosition = new Vector3(0, 0, 1);
                setTimeout(delegate {
                    GameObject.Find("block").transform.localPosition = new Vector3(9999, 0, 10);
                }, 3f);
            }
            lastClickTime = Time.time;

            Ray ray = camera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// A hit whose Item accepts the click ends here. Any other hit, including colliders
			// without an Item, plays the error animation at the hit point. Hitting nothing does
			// nothing.
			if (Physics.Raycast(ray, out hit, 200 , 512)) {
                Item item = hit.collider.GetComponent<Item>();
				print(hit.collider.name);
                if (item)
                {
                    if (item.OnMouseDownZ()) return;
                }

                GameObject erro = GameObject.Find("erro");
                erro.transform.position = hit.point + new Vector3(0, 0, -20);
                erro.animation.Play("erro");
			}
		}
	}

    /// <summary>
    /// Runs the action after the given seconds of scaled time through a coroutine on this object,
    /// so a timeScale of 0 also holds it back.
    /// </summary>
    public void setTimeout(Action a, float tempo)
    {
        StartCoroutine(SETTIMEOUT(a, tempo));
    }
    public IEnumerator SETTIMEOUT(Action a, float tempo)
    {
        yield return new WaitForSeconds(tempo);
        a();
    }
}
