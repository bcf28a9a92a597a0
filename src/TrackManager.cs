/*
 * Builds and runs a race scene. Awake spawns the player's car at _startPos. It then spawns
 * opponents: either one AI car per child CarAIAgent marker when Player.Code is set, or one car per
 * challenge rival otherwise. Every car starts with CarControl off. StartCarRun turns the cars on,
 * RaceStart starts the once-a-second ranking display, and RaceOver scores the race through the
 * Rules component and RaceCount, then pays gold. The RaceUI, RaceCount and Rules references are
 * set only in Start, so any method that uses them must be called after Start.
 */
using UnityEngine;
using System.Collections;

public class TrackManager : MonoBehaviour {

    /// <summary>
    /// This holds whichever TrackManager ran Awake last. Nothing clears it.
    /// </summary>
    static TrackManager _instance;

    public Transform _startPos;
    public GameObject _PlayerCar { get; private set; }
    public bool _IsStarted { get; private set; }

    /// <summary>
    /// _aiCars holds only the opponents' transforms. _allCars holds the player's transform first,
    /// then the same opponents.
    /// </summary>
    protected ArrayList _aiCars;
    protected ArrayList _allCars;
    protected CarControl _carControl;
    protected RaceUI _raceUI;
    Rules _rule;
    RaceCount _raceCount;

    /// <summary>
    /// The player's car is loaded first, so it is always element 0 of _allCars, and _carControl is
    /// set before any opponent is spawned.
    /// </summary>
    void Awake()
    {
        _instance = this;

        _aiCars = new ArrayList();
        _allCars = new ArrayList();

        LoadingPlayerCar();
        Player _player = Player.GetInstance();
        if(_player.Code)
            LoadingAICar();
        else
            LoadingPlayerAICar();
    }

    /// <summary>
    /// When no instance exists, this logs an error but still returns null, so callers must handle
    /// null.
    /// </summary>
    public static TrackManager GetInstance()
    {
        if (_instance == null)
            Debug.LogError("TrackManager has not be actived!");
        return _instance;
    }

    void Start () {

        _raceUI = FindObjectOfType<RaceUI>();
        _raceCount = GetComponent<RaceCount>();

        _rule = GetComponent<Rules>();
        _IsStarted = false;
    }

    /// <summary>
    /// The car prefab is loaded from Resources at "Cars/&lt;player Id&gt;" and placed at _startPos.
    /// Its stats come from the Player's car data, and max speed is that value divided by 5 (for
    /// example, 300 gives 60).
    /// </summary>
    void LoadingPlayerCar()
    {
        string resName = string.Concat("Cars/", Player.GetInstance().Id);
        _PlayerCar = Instantiate(Resources.Load(resName)) as GameObject;
        HelperTools.ChangeChildTagAndLayer(_PlayerCar, "Player", "Player");
        _PlayerCar.transform.position = _startPos.position;
        _PlayerCar.transform.rotation = _startPos.rotation;
        _carControl = _PlayerCar.GetComponent<CarControl>();
        #region //添加组件
        // Control stays off until StartCarRun, so the car cannot move during the countdown.
        _carControl.enabled = false;
        _PlayerCar.AddComponent<CarPathRecord>();
        #endregion
        CarAttribute carAttribute = Player.GetInstance().RetuenCarDate();
        Car _car = _PlayerCar.GetComponent<Car>();
        _car._maxSpeed = carAttribute._Maxjiasu / 5;
        _car._acceleration = carAttribute._jiasu;
        _car._no2Time = carAttribute._DanqiTime;
        _car._missleTime = carAttribute._DaodanTime;
        _car._driverName = Player.GetInstance().player_name;
        _car._carName = Player.GetInstance().PlayerCarNames();
        _allCars.Add(_PlayerCar.transform);
    }

    /// <summary>
    /// Each rival is placed at the CarAIAgent child with the same index. There must be at least as
    /// many CarAIAgent children as entries in PlayerChallenge_CarArray, or the indexing fails.
    /// </summary>
    void LoadingPlayerAICar()
    {
        Player _player = Player.GetInstance();
        CarAIAgent[] carAIs = GetComponentsInChildren<CarAIAgent>();
        for (int i = 0; i < _player.PlayerChallenge_CarArray.Count; i++)
        {
            PlayerChallenges rival = _player.PlayerChallenge_CarArray[i] as PlayerChallenges;
            string resName = string.Concat("Cars/", rival.PlayerID);
            GameObject car = Instantiate(Resources.Load(resName)) as GameObject;
            HelperTools.ChangeChildTagAndLayer(car, "AICar", "AICar");
            car.transform.position = carAIs[i].transform.position;
            car.transform.rotation = carAIs[i].transform.rotation;
            
            #region
            // Rival cars get the PlayerAI_ boost and missile components, not the AI_ ones. Their
            // sound, effects and one speed-line child are turned off.
            car.AddComponent<CarPathRecord>();
            car.AddComponent<PlayerAI_No2>();
            car.AddComponent<PlayerAI_Missile>();
            car.GetComponent<CarAudio>().enabled = false;//停止声音
            car.GetComponent<CarControl>().enabled = false;//屏蔽车辆控制组件
            // The AI component is added disabled. StartCarRun enables it together with CarControl.
            car.AddComponent<CarAI>().enabled = false;//添加AI组件
            car.GetComponent<CarEffects>().enabled = false;//特效组件禁用
            car.transform.FindChild("SpeedLine").GetChild(0).gameObject.SetActive(false);//速度线禁用
            
            #endregion

            Car _car = car.GetComponent<Car>();

            // Stats use the same divide-by-5 rule for max speed as the player's car.
            _car._maxSpeed = rival.PlayerMaxjiasu / 5;
            _car._acceleration = rival.PlayerJiasu;
            _car._no2Time = rival.PlayerDanqiTime;
            _car._missleTime = rival.PlayerDaodanTime;
            _car._driverName = rival.PlayerName;
            // The first UILabel found in the car's children shows the rival's name.
            car.GetComponentInChildren<UILabel>().text = _car._driverName;
            _aiCars.Add(car.transform);
            _allCars.Add(car.transform);
            string playerId = rival.PlayerID.ToString();
            _car._carName = Player.GetInstance().GetCarName(playerId);
        }
    }

    /// <summary>
    /// One car is spawned per CarAIAgent child, from prefab "Cars/&lt;_carID&gt;". Speed and
    /// acceleration are copied from the marker itself. Boost and missile times are not set here.
    /// </summary>
    void LoadingAICar()
    {
        CarAIAgent[] carAIs = GetComponentsInChildren<CarAIAgent>();
        foreach (CarAIAgent carAI in carAIs)   
        {
            string resName = string.Concat("Cars/", carAI._carID);
            GameObject car = Instantiate(Resources.Load(resName)) as GameObject;
            HelperTools.ChangeChildTagAndLayer(car, "AICar", "AICar");
            car.transform.position = carAI.transform.position;
            car.transform.rotation = carAI.transform.rotation;
            #region 
            car.AddComponent<CarPathRecord>();
            car.AddComponent<AI_No2>();
            car.AddComponent<AI_Missile>();
            car.GetComponent<CarAudio>().enabled = false;//停止声音
            car.GetComponent<CarControl>().enabled = false;//屏蔽车辆控制组件
            car.AddComponent<CarAI>().enabled = false;//添加AI组件
            car.GetComponent<CarEffects>().enabled = false;
            car.transform.FindChild("SpeedLine").GetChild(0).gameObject.SetActive(false);//速度线禁用
            #endregion

            Car _car = car.GetComponent<Car>();
            _car._maxSpeed = carAI._maxSpeed;
            _car._acceleration = carAI._acceleration;
            _car._driverName = "电脑";
            _car._carName = Player.GetInstance().GetCarName(carAI._carID);
            _aiCars.Add(car.transform);
            _allCars.Add(car.transform);
        }
    }

    /// <summary>
    /// Finds the nearest car in front of reference_. A car is skipped when its angle from
    /// reference_.forward is over 80 degrees. Only cars closer than 300 units can win. For example,
    /// a car 50 units away at 100 degrees is ignored in favour of one 120 units away at 30 degrees.
    /// Returns null when no car qualifies. The player's car is included in the search.
    /// </summary>
    public Transform getNestCar(Transform reference_)
    {
        Transform resultTransform = null;
        float minDistance = 300.0f;
        for (int i = 0; i < _allCars.Count; i++)
        {
            Transform aiTransform = _allCars[i] as Transform;
            float targetAngle = HelperTools.GetAngle(reference_.forward, aiTransform.position - reference_.position);
            if (Mathf.Abs(targetAngle) > 80)
                continue;

            float distance = Vector3.Distance(reference_.position, aiTransform.position);
            if (distance < minDistance)
            {
                minDistance = distance;
                resultTransform = aiTransform;
            }
        }

        return resultTransform;
    }

    /// <summary>
    /// Awake must have run first. This enables the player's CarControl and, for each opponent, both
    /// CarControl and the CarAI that was added disabled.
    /// </summary>
    public void StartCarRun()
    {
        _carControl.enabled = true;
        foreach (Transform obj in _aiCars)
        {
            obj.GetComponent<CarControl>().enabled = true;
            obj.GetComponent<CarAI>().enabled = true;
        }
    }

    /// <summary>
    /// CountNo repeats once a second. It runs only when there are opponents and Player._found is
    /// true. _IsStarted is set in every case.
    /// </summary>
    public void RaceStart()
    {
        // 从第一秒开始计数
        if (_aiCars.Count > 0 && Player.GetInstance()._found == true)
            InvokeRepeating("CountNo", 1.0f, 1.0f);

        _IsStarted = true;
    }

    /// <summary>
    /// At race end, the player's engine sound stops and the car is handed to AI. Stats are then
    /// read from RaceCount, and gold is settled.
    /// </summary>
    public void RaceOver(uint counter_)
    {
        //玩家小车引擎声音
        _PlayerCar.GetComponent<CarAudio>().StopEngine();
        _carControl.ChangeToAI();


        // Count must run before GetStar so the star level reflects this race's RaceCount.
        _rule.Count();
        float _time = _raceCount.GetCompleteTime();
        int _missileNum = _raceCount.UseMissileCount;
        int _nitroNum = _raceCount.UseNo2Count;
        int _gold = _raceCount.GoldCount;
        // The lower bound equals the value itself, so this only caps gold at 20000. For example,
        // 25000 becomes 20000, and 300 stays 300.
        _gold = Mathf.Clamp(_gold, _gold, 20000);
        float _driftNum = _raceCount.GetDriftMaxDistance();
        int _destroyNum = _raceCount.BarricadeCount;
        int _starLv = _rule.GetStar();
        // The ranking is clamped to 1–10 whatever RaceCount returns.
        int _ranking = Mathf.Clamp(_raceCount.GetPlayerRanking(), 1, 10);

        // For example, 100 gold with 3 stars gives a reward of 300 and a total of 400. With 0
        // stars, the total equals the gold collected.
        int rewardGold = _gold * _starLv;
        int totalGold = rewardGold + _gold;
        Player _player = Player.GetInstance();

        #region
        // The failure flag is cleared here and set to 1 only on a loss. The player's car id is set
        // to 1004 after every race.
        _player.shibai = 0;
        Player.GetInstance().SetPlayerCarId(1004);
        //当游戏胜利时
        if (_starLv > 0)
        {
            // Type 0 records the stars and calls SetRW_GKS_NUM. Type 1 replaces the gold rule with
            // 500 per star, so 2 stars pay 1000. Types 1 and 2 remove the first four challenge
            // entries, and RemoveRange throws if fewer than four remain.
            int leiXing = _player.GetLeiXing();
            if (leiXing == 0)
            {
                Player.GetInstance().SetGuanka_Xing(_starLv);
                _player.SetRW_GKS_NUM();
            }
            else if (leiXing == 1)
            {
                rewardGold = totalGold = 500 * _starLv;
                Player.GetInstance().PlayerChallenge_CarArray.RemoveRange(0, 4);
            }
            else if (leiXing == 2) Player.GetInstance().PlayerChallenge_CarArray.RemoveRange(0, 4);

            _raceUI.ShowWin(_time, _missileNum, _nitroNum, _driftNum, _destroyNum,
                _gold, rewardGold, totalGold, _starLv, _ranking);
        }
        else
        {
            // When Code is false, the race used challenge rivals. A loss then pays nothing and
            // drops the first four rivals. Otherwise a loss still pays the gold collected.
            // totalGold is added to the player after either branch.
            if (!Player.GetInstance().Code)
            {
                rewardGold = totalGold = 0;
                Player.GetInstance().PlayerChallenge_CarArray.RemoveRange(0, 4);
            }
            _raceUI.ShowLose(_time, _missileNum, _nitroNum, _driftNum, _destroyNum,
                _gold, rewardGold, totalGold, _starLv, _ranking);
            Player.GetInstance().shibai = 1;
        }
        //添加奖励级别的金币数
        Player.GetInstance().AddGold(totalGold);
        #endregion
    }

    /// <summary>
    /// The ranking is computed by RaceCount from the AI cars and shown on the race UI. It is called
    /// only through InvokeRepeating from RaceStart.
    /// </summary>
    void CountNo()
    {
        int ranking = _raceCount.Counter(_aiCars);
        _raceUI.ShowNo(ranking);
    }

    /// <summary>
    /// Gold picked up is shown on the UI and added to the race count. RaceOver later caps that
    /// count at 20000 and multiplies it by the star level.
    /// </summary>
    public void AddGold(int num_ = 10)
    {
        _raceUI.AddGold(num_);
        _raceCount.GoldCount += num_;
    }

    public ArrayList GetAICars()
    {
        return _aiCars;
    }

    /// <summary>
    /// The count includes the player's car, so 4 opponents give 5.
    /// </summary>
    public int GetCarNumbers(){ return _aiCars.Count + 1;  }
}
