/*
 * Adds one AudioSource per clip to the car at Start and offers play, pause and stop calls for the
 * engine, collision, jet, missile, explosion, gold and drift sounds. A low car gets a single
 * looping run source, while a high car gets looping idle and run sources. FixedUpdate ties the run
 * pitch to the Car's speed. Start must run before any other method here, because the sources only
 * exist after it.
 */
using UnityEngine;

public class CarAudio : MonoBehaviour
{
    public enum CarLevel
    {
        High,
        Low
    }

    /// <summary>
    /// Set this before Start, since Start creates only this level's engine sources and every engine
    /// method later picks sources by it.
    /// </summary>
    public CarLevel _carLevel = CarLevel.Low;
    //引擎
    public AudioClip _highEngineIdleClip;
    public AudioClip _highEngineRunClip;
    public AudioClip _lowEngineIdleClip;
    public AudioClip _lowEngineRunClip;

    /// <summary>
    /// Only high cars get the engine idle and run sources; low cars leave them unset.
    /// </summary>
    protected AudioSource _highEngineIdleSource;
    protected AudioSource _highEngineRunSource;
    protected AudioSource _lowEngineIdleSource;
    protected AudioSource _lowEngineRunSource;

    //碰撞
    public AudioClip _collideBarricadeClip;
    protected AudioSource _collideBarricadeSource;
    public AudioClip _collideCarClip;
    protected AudioSource _collideCarSource;

    //氮气
    public AudioClip _jetClip;
    protected AudioSource _jetSource;

    //导弹
    public AudioClip _missileClip;
    protected AudioSource _missileSource;
    public AudioClip _explosionClip;
    protected AudioSource _explosionSource;

    //金币
    public AudioClip _goldClip;
    protected AudioSource _goldSource;

    //漂移
    public AudioClip _driftClip;
    protected AudioSource _driftSource;
    

    protected Car _car;

    // Use this for initialization
	void Start ()
    {
        _car = GetComponent<Car>();

        if (_carLevel == CarLevel.Low)
        {
            // Low cars play just the run loop, so the low idle clip is never loaded.
            _lowEngineRunSource = SetUpEngineAudioSource(_lowEngineRunClip, true, true);
        }
        else
        {
            _highEngineIdleSource = SetUpEngineAudioSource(_highEngineIdleClip, true, true);
            _highEngineRunSource = SetUpEngineAudioSource(_highEngineRunClip, true, true);
        }

        // Collision sources are short-range, one-shot and silent until a Play call.
        _collideBarricadeSource = SetUpCollideAudioSource(_collideBarricadeClip, false, false);
        _collideCarSource = SetUpCollideAudioSource(_collideCarClip, false, false);

        // Jet and drift loop once started, so they only stop through StopJet and StopDrift.
        _jetSource = SetUp2DAudioSource(_jetClip, true, false);

        _missileSource = SetUp2DAudioSource(_missileClip, false, false);
        _explosionSource = SetUp2DAudioSource(_explosionClip, false, false);

        _goldSource = SetUp2DAudioSource(_goldClip, false, false);

        _driftSource = SetUp2DAudioSource(_driftClip, true, false);
	}
	
	// Update is called once per frame
	void FixedUpdate ()
    {
        // Pitch of the run loop goes from 0.1 at rest to 1.1 at top speed, for example 30 of 60
        // gives 0.6.
        (_carLevel == CarLevel.Low ? _lowEngineRunSource : _highEngineRunSource).pitch = _car._currentSpeed / _car._maxSpeed + 0.1f;
	}

    /// <summary>
    /// Each call adds a new AudioSource to the object. Setting dopplerLevel to 0 keeps relative
    /// motion from bending the pitch, so engine pitch follows only the speed set in FixedUpdate.
    /// The 15 to 20 distance range is where volume falls off.
    /// </summary>
    AudioSource SetUpEngineAudioSource(AudioClip clip, bool loop_ = true, bool isPlay_ = true)
    {
        AudioSource source = gameObject.AddComponent<AudioSource>();
        source.clip = clip;
        source.pitch = 1;
        source.volume = 1;
        source.loop = loop_;
        if (isPlay_)
            source.Play();
        source.minDistance = 15;
        source.maxDistance = 20;
        source.dopplerLevel = 0;
        return source;
    }

    /// <summary>
    /// This works like the engine setup, but the 5 to 10 range lets collision sounds fade closer to
    /// the car.
    /// </summary>
    AudioSource SetUpCollideAudioSource(AudioClip clip, bool loop_ = true, bool isPlay_ = true)
    {
        AudioSource source = gameObject.AddComponent<AudioSource>();
        source.clip = clip;
        source.pitch = 1;
        source.volume = 1;
        source.loop = loop_;
        if (isPlay_)
            source.Play();
        source.minDistance = 5;
        source.maxDistance = 10;
        source.dopplerLevel = 0;
        return source;
    }

    /// <summary>
    /// No distance or doppler values are set here, so those stay at the AudioSource defaults.
    /// </summary>
    AudioSource SetUp2DAudioSource(AudioClip clip, bool loop_ = true, bool isPlay_ = true)
    {
        AudioSource source = gameObject.AddComponent<AudioSource>();
        source.clip = clip;
        source.pitch = 1;
        source.volume = 1;
        source.loop = loop_;
        if (isPlay_)
            source.Play();
        
        return source;
    }

    /// <summary>
    /// These act on the low run source of a low car, or on both loops of a high car.
    /// </summary>
    public void PlayEngine()
    {
        if (_carLevel == CarLevel.Low)
            _lowEngineRunSource.Play();
        else
        {
            _highEngineIdleSource.Play();
            _highEngineRunSource.Play();
        }
    }
    public void PauseEngine()
    {
        if (_carLevel == CarLevel.Low)
            _lowEngineRunSource.Pause();
        else
        {
            _highEngineIdleSource.Pause();
            _highEngineRunSource.Pause();
        }
    }
    public void StopEngine()
    {
        if (_carLevel == CarLevel.Low)
            _lowEngineRunSource.Stop();
        else
        {
            _highEngineIdleSource.Stop();
            _highEngineRunSource.Stop();
        }
    }

    /// <summary>
    /// Contacts are ignored while the clip is already playing, so repeated hits don't restart it.
    /// Below a speed of 15 the contact stays silent; at 12, nothing plays.
    /// </summary>
    public void PlayBarricadeCollide(float pitch_ = 1)
    {
        if (_collideBarricadeSource.isPlaying || _car._currentSpeed < 15)
        {
            return;
        }
        _collideBarricadeSource.pitch = pitch_;
        _collideBarricadeSource.Play();
    }

    public void StopBarricadeCollide()
    {
        _collideBarricadeSource.Stop();
    }

    public void PlayCarCollide(float pitch_ = 1)
    {
        // Same rule as barricades, but with a lower threshold: car contacts sound from speed 10
        // up.
        if (_collideCarSource.isPlaying || _car._currentSpeed < 10)
        {
            return;
        }
        _collideCarSource.pitch = pitch_;
        _collideCarSource.Play();
    }

    public void StopCarCollide()
    {
        _collideCarSource.Stop();
    }

    public void PlayJet(float pitch_ = 1)
    {
        // This guard lets callers invoke it on every step while jetting without restarting the
        // loop.
        if (_jetSource.isPlaying)
        {
            return;
        }
        _jetSource.pitch = pitch_;
        _jetSource.Play();
        Debug.Log("PlayJet");
    }

    public void StopJet()
    {
        _jetSource.Stop();
    }

    public void PlayMissile(float pitch_ = 1)
    {
        if (_missileSource.isPlaying)
        {
            return;
        }
        _missileSource.pitch = pitch_;
        _missileSource.Play();
    }

    public void PlayExplosion(float pitch_ = 1)
    {
        if (_explosionSource.isPlaying)
        {
            return;
        }
        _explosionSource.pitch = pitch_;
        _explosionSource.Play();
    }

    public void PlayGold(float pitch_ = 1)
    {
        // With no isPlaying guard, each call restarts the clip from its beginning.
        _goldSource.pitch = pitch_;
        _goldSource.Play();
    }

    public void PlayDrift(float pitch_ = 1)
    {
        // This also restarts the clip on each call, and since the source loops, drift sound runs
        // until StopDrift.
        _driftSource.pitch = pitch_;
        _driftSource.Play();
    }

    public void StopDrift()
    {
        _driftSource.Stop();
    }
}
