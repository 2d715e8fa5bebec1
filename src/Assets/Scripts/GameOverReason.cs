// The values that GamePlayScript.SetGameOverWithCrash reads.
public enum GameOverReason
{
	CRASH = 1,
	PARKING_SUCCESSFULL = 2,
	TIME_OUT = 3
}
