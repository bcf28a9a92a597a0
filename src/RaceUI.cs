/*
 * Drives the in-race HUD every frame once the player's car has been found by its "Player" tag. It
 * does this in four steps. It turns tilt, or on other platforms mouse or touch drags, into
 * front-wheel angles and drift value. It shows the speed bar and readout, and the race clock once
 * the track has started. It shows or hides the drift indicator. ShowWin fills the result panel,
 * hands the standings to ClosingRankingUI, and records honor or leaderboard time based on
 * Player.GetLeiXing. CountDown and OnHint are called from outside to show the start countdown and
 * short messages.
 */
using UnityEngine;

public class RaceUI : MonoBehaviour 
{
    public bool _IsGravitySensor { get; set; }
	public UISlider _uiSteer;
	public Transform _steerSprite;
	public Transform _steerCenter;
	public UILabel _uiSpeed;
	public UILabel _uiHint;

	protected bool _isSteering;
	protected float _currentSteerValue;
	protected float _steerRadius;
	protected float _steerControl;

	protected Car _car;
	protected CarWheel _wheelFL;
	protected CarWheel _wheelFR;
	protected CarControl _carContorl;

	public Texture _steerImg;
	public Vector2 _steerSize;
	public float _steerSensitive;
	protected Vector2 _steerPos;

	public UISprite _speedProgress;
	
	public UIPanel _winPanel;
	public UIPanel _losePanel;
	
	public UILabel _minuteLabel;
	public UILabel _secondLabel;
	public UILabel _millisecondLabel;

	private float _runTime;
	public UILabel _minuteLabel_runTime;
	public UILabel _secondLabel_runTime;
	public UILabel _millisecondLabel_runTime;
	
	//***battle result***	
	public UILabel _missleCountLabel;
	public UILabel _no2CountLabel;
	public UILabel _goldLabel;
	public UILabel _rewardGoldLabel;
	public UILabel _totalGoldLabel1;
	public UILabel _DriftLabel;
	public UILabel _BarricadeLabel;
	
	private int _totalGold;
	public UILabel _totalGoldLabel;
	
	public UILabel _no;
	public UILabel _totalNum;
	public UILabel _playerRanking;
	
	public UISprite _star;
	public UISprite _cup;
	public UISprite _result;
	
	public UISprite _driftSprite;
	public UILabel _driftDistance;

    public float _gravitySensitive;
	private RaceCount _raceCount;

	public UISprite _startNumber;

	void Start () 
	{
        _IsGravitySensor = true;
		_isSteering = true;
		_currentSteerValue = 0.0f;
		_steerRadius = 520.0f;
		_steerControl = 20.0f;
		_startNumber.spriteName = string.Empty;

		_totalNum.text = TrackManager.GetInstance().GetCarNumbers().ToString();
		
		// Searches the scene for a RaceCount. ApplyUIDirft reads from it every frame, so one must
		// exist in the scene.
		_raceCount = FindObjectOfType(typeof(RaceCount)) as RaceCount;
	}

	private float GetRealSliderValue( float TargetValue )
	{
		// Maps the slider's 0..1 range to +0.5..-0.5, reversed. For example, 0 gives 0.5, 0.5
		// gives 0, and 1 gives -0.5.
		return 1.0f - TargetValue - 0.5f;
	}
	
	public void OnHoldSteer()
	{
		_isSteering = true;
	}
	
	public void OnSteering()
	{
		_currentSteerValue = GetRealSliderValue( _uiSteer.value );
	}
	
	public void OnReleaseSteer()
	{
		_isSteering = false;
		_currentSteerValue = 0.0f;
	}
	
	void FindTarget()
	{
		GameObject player = GameObject.FindGameObjectWithTag( "Player" );
		_car = player.GetComponent<Car>();
		_wheelFL = _car._wheelFL.GetComponent<CarWheel>();
		_wheelFR = _car._wheelFR.GetComponent<CarWheel>();
		_carContorl = player.GetComponent<CarControl>();
	}
	
	void Update () 
	{
		// The car is looked up on the first frame, and the HUD is not updated that frame. If no
		// object has the "Player" tag, FindTarget fails and is tried again on every frame.
		if( !_car )
		{
			FindTarget();
			return;
		}
		
		ApplyUISteer();		
		ApplyUISpeed();	
		
		ApplyUITime();
		
		ApplyUIDirft();
	}
	
	private void ApplyUITime()
	{
		// The clock only advances while the track reports it has started. _runTime keeps its value
		// between frames and is never reset here.
		if( !TrackManager.GetInstance()._IsStarted )
			return;
		
		_runTime += Time.deltaTime;
		
		_minuteLabel_runTime.text = ((int)(_runTime/60)).ToString();
		_secondLabel_runTime.text = ((int)(_runTime%60)).ToString();		
		_millisecondLabel_runTime.text = ((int)(_runTime%60 * 1000)%1000).ToString();
	}
	
	private void ApplyUIDirft()
	{		
		float curDist = _raceCount.getCurDriftDist();
		// Values at or below 0.1 count as no drift, so the indicator hides.
		if( curDist > 0.1f )
		{
			_driftSprite.gameObject.SetActive( true );
			_driftDistance.text = ((int)curDist).ToString();			
		}
		else
		{
			_driftSprite.gameObject.SetActive( false );
		}
	}
	
	void ApplyUISteer()
	{
        // On Android, the tilt sets the wheel angle directly on every frame. Elsewhere, drag
        // movement is added to the current angle while the button is held, and everything snaps
        // back to 0 when it is released.
        if (Application.platform == RuntimePlatform.Android)
        {
            _wheelFL._currentWheelAngle = Input.acceleration.x * _gravitySensitive;
            _wheelFR._currentWheelAngle = Input.acceleration.x * _gravitySensitive;
            _car._driftValue = Input.acceleration.x * _gravitySensitive;
        }
        else
        {

            float steerDelta = 0.0f;

            if (Input.GetMouseButton(0))
            {
                // When a touch is active, the first finger's horizontal movement is used.
                // Otherwise the mouse's horizontal axis is used.
                if (Input.touchCount > 0)
                {
                    steerDelta = Input.GetTouch(0).deltaPosition.x;
                }
                else
                {
                    steerDelta = Input.GetAxis("Mouse X");
                }

                _wheelFL._currentWheelAngle += steerDelta * _steerSensitive;
                _wheelFR._currentWheelAngle += steerDelta * _steerSensitive;
                _car._driftValue += steerDelta * _steerSensitive;
            }
            else
            {
                _wheelFL._currentWheelAngle = 0;
                _wheelFR._currentWheelAngle = 0;
                _car._driftValue = 0;
            }
        }
	}

	private void ApplyUISpeed()
	{
		// The bar shows the speed as a fraction of maximum speed, kept between 0 and 1. The number
		// shown is the raw speed times 5, cut to an integer.
		_speedProgress.fillAmount = Mathf.Clamp( _car._currentSpeed/_car._maxSpeed, 0f, 1f );
		_uiSpeed.text = ((int)(_car._currentSpeed * 5)).ToString();
	}
	
	public void OnHint( string hint_, int size_ = 32, float duration_ = 2f )
	{
		_uiHint.fontSize = size_;
		_uiHint.text = hint_;
		// Both tweens are reset so that a hint arriving while another is still fading starts again
		// from full scale and opacity.
		_uiHint.GetComponent<TweenScale>().ResetToBeginning();
		_uiHint.GetComponent<TweenAlpha>().ResetToBeginning();
		_uiHint.GetComponent<TweenAlpha>().duration = duration_;
		_uiHint.GetComponent<TweenAlpha>().PlayForward();
	}
	
	public void ShowWin(float time_, int useMissileCount_, int useNo2Count_, float driftDistanceCount_, float barricadeCount_, int getGoldCount_, int rewardGoldCount_, int totalGoldCount_, int starLevel_, int playerRanking_)
	{
		_minuteLabel.text = ((int)(time_/60)).ToString();
		_secondLabel.text = ((int)(time_%60)).ToString();
		_millisecondLabel.text = ((int)(time_%60 * 1000)%1000).ToString();
		
		_goldLabel.text = getGoldCount_.ToString();
		_rewardGoldLabel.text = rewardGoldCount_.ToString();
		_totalGoldLabel1.text = totalGoldCount_.ToString();
		_DriftLabel.text = ((int)driftDistanceCount_).ToString();
		_BarricadeLabel.text = barricadeCount_.ToString();
		
		// Turns on one child of _star per star earned. The children must already be inactive for
		// lower ratings to show correctly.
		for( int i=0; i<starLevel_ ; ++i )
		{
			_star.transform.GetChild(i).gameObject.SetActive(true);
		}
		
		// Any star at all shows the first-place cup. Zero stars shows the failure frame.
		if( starLevel_ > 0 )
		{
			_cup.spriteName = "no1";
		}
		else
		{
			_cup.spriteName = "dikuang_shibai";
		}
		
		_playerRanking.text = "第 " + playerRanking_.ToString() + " 名";
	
		_winPanel.gameObject.SetActive(true);
		
		// ClosingRankingUI needs its finishers added before this point. It shares this GameObject.
		gameObject.GetComponent<ClosingRankingUI>().Show();
		// GetLeiXing 1 shows Honor and records the ranking. 2 records the time. Any other value
		// records nothing.
		if (Player.GetInstance().GetLeiXing() == 1)
		{
			gameObject.GetComponent<Honor>().Show();
			Player.GetInstance().SetRongYu(playerRanking_);
		}
		else if (Player.GetInstance().GetLeiXing() == 2)
		{
			Player.GetInstance().SetPHB_Player_Time(time_);
		}
	}
	
	public void ShowLose(float time_, int useMissileCount_, int useNo2Count_, float driftDistanceCount_, float barricadeCount_, int getGoldCount_, int rewardGoldCount_, int totalGoldCount_, int starLevel_, int playerRanking_)
	{
		// A loss uses the same panel and the same steps as a win.
		ShowWin(time_, useMissileCount_, useNo2Count_, driftDistanceCount_, barricadeCount_, getGoldCount_, rewardGoldCount_, totalGoldCount_, starLevel_, playerRanking_);
	}
	
	public void ShowNo( int no_ )
	{
		// Unity objects test false when they are unassigned or destroyed, so the label is only
		// updated if it exists.
		if( _no )
		{
			_no.text = no_.ToString();
		}
	}
	
	public void AddGold( int num_ )
	{
		_totalGold += num_;
		_totalGoldLabel.text = _totalGold.ToString();
	}
	
	public void CountDown( int num_ )
	{
		// Selects the sprite named for the current digit. On 1, the sprite is hidden one second
		// later.
		_startNumber.spriteName = "Lsgo_" + num_.ToString();
		if(num_ == 1)
	    {
			Invoke("CountDownOver", 1);
		}
	}
	
	void CountDownOver()
	{
		_startNumber.enabled = false;
	}
}
