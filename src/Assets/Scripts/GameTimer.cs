/*
 * Counts down a level time limit and draws it as a shrinking bar through the immediate-mode GUI.
 * Elapsed time is now minus start minus total paused seconds. Pause and Resume add to the paused
 * total, while Increment and Decrement shift start to add or remove time. SetTimeDuration sets the
 * limit before StartTime begins shrinking the bar. Each OnGUI asks Toggle whether the limit has
 * passed and ends the game with a time-out reason.
 */
using UnityEngine;

public class GameTimer : MonoBehaviour
{

	double start = -1;
    double startTime = -1;
    double seconds = -1;
	double start_paused_seconds = -1;
    bool isStarted;
    double paused_seconds= -1;
    public bool isPaused ;
	private float timeDelay;
	private float offsetx;
	
	
	public Texture2D texture_gameplay_timebar_clock;
	public Texture2D texture_gameplay_timebar;
	public Texture2D texture_gameplay_timerbar_back;
	Rect timebar_rect;
		
	
	
	void Awake()
	{
		this.texture_gameplay_timebar_clock = (Texture2D)Resources.Load("GamePlay/timebar_clock", typeof(Texture2D));
		this.texture_gameplay_timebar = (Texture2D)Resources.Load("GamePlay/timebar", typeof(Texture2D));
		this.texture_gameplay_timerbar_back = (Texture2D)Resources.Load("GamePlay/timebar_back", typeof(Texture2D));		
		timebar_rect = new Rect(Utils.getX(520), Utils.getY(24), Utils.getX(this.texture_gameplay_timebar.width),Utils.getX(this.texture_gameplay_timebar.height));
		
	}
	
	 
	public void ResetTime()
	{
		timebar_rect.width = Utils.getX(this.texture_gameplay_timebar.width);
		this.start = Time.timeSinceLevelLoad;
	}
	
	
	
	void OnGUI()
	{
		GUI.depth = 2;
		DrawBackground(513,17 , this.texture_gameplay_timerbar_back,-5,-5);
		DrawTimeBarBackground(528,20,texture_gameplay_timebar, -5,-5);
		DrawBackground(460,0,texture_gameplay_timebar_clock, -10,-10);		
		// GamePlayScript.isGameOver is set before the message is sent, so the time-out is reported
		// only once.
		if (Toggle() == true && GamePlayScript.isGameOver == false)
		{
			GamePlayScript.isGameOver = true;
			GameObject.FindGameObjectWithTag("GamePlay").SendMessage("SetGameOverWithCrash", (int)GameOverReason.TIME_OUT);
		}
		
	}
	
	private void DrawBackground(float x, float y, Texture2D texture_,float offsetX, float offsetY)
	{
		
		// offsetY is a percentage of the texture height: a 40-pixel texture with -5 draws 38
		// pixels tall before Utils.getY.
		offsetY = texture_.height * (offsetY/100);
		
		GUI.DrawTexture(new Rect(Utils.getX(x),Utils.getY(y), Utils.getX(texture_.width), Utils.getY(texture_.height + offsetY)),texture_);
	}
	
	
	private void DrawTimeBarBackground(float x, float y, Texture2D texture_,float offsetX, float offsetY)
	{
		
		
		offsetX = Utils.getX(texture_.width) * (offsetX/100);
		offsetY = Utils.getY(texture_.height) * (offsetY/100);
		
		
		if (isPaused == false && GamePlayScript.isGameOver == false && isStarted == true)
		{
			// offsetx is bar pixels per second, so a 200-pixel bar with a 40-second limit loses 5
			// pixels per elapsed second before Utils.getX scaling and is used up at 40 seconds.
			timebar_rect.width = Utils.getX(this.texture_gameplay_timebar.width) - Utils.getX(offsetx) * (float)(Time.timeSinceLevelLoad - start - paused_seconds);
		}
		
		GUI.DrawTexture(timebar_rect,texture_);
	}
	
	
	public void  reset()
    {
		ResetTime();
        this.isStarted = false; 
		isPaused = false;
		this.start_paused_seconds = 0;
		this.paused_seconds = 0;
        this.start = Time.timeSinceLevelLoad;
        this.startTime = 0;
    }


    public void StartTime()
    {
		reset();
		startTime = 0;
        this.start = Time.timeSinceLevelLoad;
        this.isStarted = true;
    }

    public void Pause()
    {
		start_paused_seconds = Time.timeSinceLevelLoad;
        this.isPaused = true;
    }

    public void Resume()
    {
        this.isPaused = false;
        this.paused_seconds += (Time.timeSinceLevelLoad - this.start_paused_seconds);
    }
	
	public void SetTimeDuration(float t)
	{
		this.timeDelay = t;
		// Dividing the bar width by the duration gives the shrink rate in pixels per second.
		this.offsetx = this.texture_gameplay_timebar.width/this.timeDelay;
		
	}
	
	public void Increment(float t)
	{
		// Moving start later gives time back; the clamp keeps elapsed time from going below zero,
		// so with 10 seconds elapsed, Increment(15) leaves it at 0.
		start+=t;
		if (start > Time.timeSinceLevelLoad - paused_seconds)
		{
			start = Time.timeSinceLevelLoad - paused_seconds;
		}
	}
	
	
	public void Decrement(float t)
	{
		start-=t;
		// Moving start earlier uses up time; the clamp stops elapsed time at the limit.
		if (start < Time.timeSinceLevelLoad - paused_seconds - timeDelay)
		{
			start = Time.timeSinceLevelLoad - paused_seconds - timeDelay;
		}
	}
	
	
	public int GetElapsedTime()
	{
		if (isPaused == false)
		{
			seconds = Time.timeSinceLevelLoad - start - paused_seconds;
			return (int)seconds;
		}
		// While paused, the last computed value is returned, so the reading freezes.
		return (int)seconds;
	}
	
	
	public bool Toggle()
	{
		
		if (this.isPaused == false)
		{
			this.seconds = Time.timeSinceLevelLoad - start - paused_seconds;
			if (((seconds - this.startTime) >= this.timeDelay))
			{
				// startTime moves up to the current elapsed time, so Toggle turns true once per
				// full duration rather than on every frame after it.
				this.startTime = this.seconds;
				return  true;
			}
			else
			{
				return false;
			}
		}
		return false;            
	}
}
