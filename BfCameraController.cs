/*
 * Moves Camera.main through a small state machine: opening animation, bird's-eye view, normal play
 * and focus on a point. It is a plain class, so its owner must call Update every frame. The
 * Activate* methods switch state and set the target look-at point, height, field of view and
 * distance multiplier. Update eases the camera toward the orbit pose that _UpdateCamera derives
 * from those targets. In NORMAL the look-at point either follows the on-screen centre of the live
 * warriors or is dragged by the user, and a timed 4-second blend runs when NORMAL is entered from
 * BIRDS_EYE_VIEW.
 */
using System;
using System.Collections.Generic;
using UnityEngine;



public class BfCameraController
{
  private const float NORMAL_ACCELERATION = 4.0f;
  private const float ROT_ANGLE = 45.0f;
  private const float DISTANCE = 35.0f;
  private const float HEIGHT = 24.0f;
  private const float FOCUS_HEIGHT = 21.599998f;
  private const float FOV_MIN = 40.0f;
  private const float FOV_NORMAL = 60.0f;
  private const float FOV_MAX = 60.0f;
  private const float IDLE_ROTATE_ANGLE = 1.0f;
  /// <summary>
  /// Seconds over which Update blends from the pose captured in ActivateNormal to the normal orbit.
  /// </summary>
  private const float BIRDS_EYE_TO_NORMAL_DURATION = 4.0f;
  private const float MOVING_X_MAX_IN_WORLD = 80.0f;
  private const float MOVING_Z_MAX_IN_WORLD = 50.0f;
  private const float MOVING_RATIO_FROM_SCREEN_TO_WORLD = 1.414f;
  /// <summary>
  /// A squared pixel distance: a new drag must move more than 10 pixels before it shifts the
  /// look-at point.
  /// </summary>
  private const float MOVING_START_TOLERANT_SQR = 100.0f;
  /// <summary>
  /// Seconds without dragging before the user-set look-at point is dropped and NORMAL goes back to
  /// following the warriors.
  /// </summary>
  private const float CHANGING_TIMEOUT = 10.0f;

  private enum State : byte
  {
    INVALID = 0,

    OPENING_SHOW,
    BIRDS_EYE_VIEW,
    NORMAL,
    FOCUS_ON_TARGET,
  }

  /// <summary>
  /// The state before the most recent Activate* call; NORMAL uses it to tell whether it came from
  /// BIRDS_EYE_VIEW.
  /// </summary>
  private State _lastState;
  private State _currentState;

  /// <summary>
  /// Look-at point kept while the user-set position is active, and restored by ActivateNormal.
  /// </summary>
  private Vector3 _lastLookAtPos;
  private Vector3 _targetLookAtPos;
  private float _targetHeight;
  private float _targetFov;
  /// <summary>
  /// Scales both the orbit radius and the camera height in _UpdateCamera.
  /// </summary>
  private float _targetDistanceMultipler;

  /// <summary>
  /// Commonly used at the stage from BIRDS_EYE_VIEW to NORMAL
  /// </summary>
  private float _startTime;
  private Vector3 _startPos;
  private Quaternion _startRot;
  private float _startFov;


  #region normal mode

  private enum NormalMode : byte
  {
    /// <summary>
    /// Bit flag in _normalModeMask, set once a drag has moved the look-at point.
    /// </summary>
    CUSTOMIZED_POSITION = (1 << 0),
  }

  private byte _normalModeMask;

  #endregion


  /// <summary>
  /// Starts in INVALID, for which Update does nothing until an Activate* method is called.
  /// </summary>
  public BfCameraController()
  {
    _lastState = State.INVALID;
    _currentState = State.INVALID;

    _normalModeMask = 0;
  }


  /// <summary>
  /// Picks one of the main camera's Animation states at random, plays it, and returns its length so
  /// the caller knows how long the show lasts. Random.Range with int arguments excludes the upper
  /// bound, so every clip can be chosen, and the index is matched against the enumeration order of
  /// the states. With no states the name stays empty and 3.5 seconds is returned.
  /// </summary>
  public float ActivateOpeningShow()
  {
    _lastState = _currentState;
    _currentState = State.OPENING_SHOW;

    // 开场动画库, 根据animation的列表随机选
    int selectIndex = UnityEngine.Random.Range(0, Camera.main.animation.GetClipCount());
    int index = 0;
    string animationName = string.Empty;
    float animationTime = 3.5f;
    foreach (AnimationState curCameraAni in Camera.main.animation)
    {
        if (index == selectIndex)
        {
            animationName = curCameraAni.name;
            animationTime = curCameraAni.length;
            break;
        }
        index++;
    }

    Camera.main.animation.Play(animationName);

    return animationTime;
  }

  public void ActivateBirdsEyeView()
  {
    _lastState = _currentState;
    _currentState = State.BIRDS_EYE_VIEW;
    
    // Looks at the origin from 1.2 times the normal orbit, which gives a radius of 42 and a height
    // of 28.8.
    _targetLookAtPos = Vector3.zero;
    _targetHeight = HEIGHT;
    _targetFov = FOV_NORMAL;
    _targetDistanceMultipler = 1.2f;
  }

  public void ActivateNormal()
  {
    _lastState = _currentState;
    _currentState = State.NORMAL;

    // 固定高度
    _targetHeight = HEIGHT;
    _targetFov = FOV_NORMAL;
    _targetDistanceMultipler = 1.0f;
    
    // 为BIRDS_EYE_VIEW退出到NORMAL状态做准备
    _startTime = Time.time + 0.1f;
    _startPos = Camera.main.transform.position;
    _startRot = Camera.main.transform.rotation;
    _startFov = Camera.main.fieldOfView;

    // If the user had dragged the view, the look-at point is restored from _lastLookAtPos;
    // otherwise Update recomputes it from the warriors.
    if ((_normalModeMask & (byte)NormalMode.CUSTOMIZED_POSITION) != 0)
    {
      _targetLookAtPos = _lastLookAtPos;
    }

    // Cancels any drag in progress, so a held button or touch does not carry over into the new
    // state.
    _startMovingCamera = false;
  }

  /// <summary>
  /// Closes in on lookAtPos with the narrowest field of view (40) and a lower height of about 21.6
  /// at the normal 35-unit radius.
  /// </summary>
  public void ActivateFocusOnTarget(Vector3 lookAtPos)
  {
    _lastState = _currentState;
    _currentState = State.FOCUS_ON_TARGET;

    _targetLookAtPos = lookAtPos;
    _targetHeight = FOCUS_HEIGHT;
    _targetFov = FOV_MIN;
    _targetDistanceMultipler = 1.0f;
  }

  public void Update()
  {
    Camera cam = Camera.main;

    if (cam == null)
    {
      return;
    }

    switch (_currentState)
    {
      case State.OPENING_SHOW:
        // Camera animation will control transform.position here
        break;

      case State.BIRDS_EYE_VIEW:
      case State.FOCUS_ON_TARGET:
        // t is Time.deltaTime × 4, clamped to [0, 1], and is the share of the remaining gap
        // covered this frame. At 60 fps it is about 0.067, which gives an exponential approach
        // from the current pose.
        float t = Mathf.Clamp(Time.deltaTime * NORMAL_ACCELERATION, 0.0f, 1.0f);
        _UpdateCamera(Camera.main.transform.position,
          Camera.main.transform.rotation,
          Camera.main.fieldOfView,
          t);
        break;

      case State.NORMAL:
        // Drag input is ignored while the timed blend from BIRDS_EYE_VIEW is running.
        if (_lastState != State.BIRDS_EYE_VIEW)
        {
          _UpdateCustomizedPositionOrFov();
        }


        #region LookAt Target

        // While the user-set position is active, the current target is saved for ActivateNormal;
        // otherwise the target is recomputed each frame from the warriors.
        if ((_normalModeMask & (byte)NormalMode.CUSTOMIZED_POSITION) != 0)
        {
          _lastLookAtPos = _targetLookAtPos;
        }
        else
        {
          _UpdateCameraLookAtTarget();
        }

        #endregion


        float tForFinalUpdate = 0.0f;
        // Timed blend: t grows linearly from the captured start pose, so 2 s after _startTime t is
        // 0.5. After 4 s ActivateNormal runs again, records NORMAL as _lastState and hands over to
        // the per-frame easing below.
        if (_lastState == State.BIRDS_EYE_VIEW)
        {
          float timeElapsed = Time.time - _startTime;
          if (timeElapsed > BIRDS_EYE_TO_NORMAL_DURATION)
          {
            ActivateNormal();
          }
          else
          {
            tForFinalUpdate = timeElapsed / BIRDS_EYE_TO_NORMAL_DURATION;
            _UpdateCamera(_startPos, _startRot, _startFov, tForFinalUpdate);
          }
        }
        else
        {
          tForFinalUpdate = Mathf.Clamp(Time.deltaTime * NORMAL_ACCELERATION, 0.0f, 1.0f);
          _UpdateCamera(Camera.main.transform.position,
            Camera.main.transform.rotation,
            Camera.main.fieldOfView,
            tForFinalUpdate);
        }
        break;
    }
  }

  // 其实由于摄像机 看向的位置的变化 可能会连着让触碰失效 穿帮
  private void _UpdateCustomizedPositionOrFov()
  {
    #region startMoving

    bool startMoving = false;
    Vector3 posInScreen = Vector3.zero;
    // When SanguoDef.canTouch() is true, only a single-finger touch drives the drag and any other
    // finger count cancels it; otherwise mouse button 0 does. A press records the screen start and
    // the look-at point at that moment, and only later frames report a drag. A stationary touch
    // reports no drag but keeps it armed.
    if (SanguoDef.canTouch())
    {
      if (Input.touchCount == 1)
      {
        if (Input.GetTouch(0).phase == TouchPhase.Began)
        {
          _startMovingCamera = true;
          _startPosInScreen = (Vector3)Input.GetTouch(0).position;
          _lookAtPosWhenStartMoving = _targetLookAtPos;
        }
        else if (Input.GetTouch(0).phase == TouchPhase.Moved)
        {
          if (_startMovingCamera)
          {
            startMoving = true;
            posInScreen = (Vector3)Input.GetTouch(0).position;
          }
        }
      }
      else
      {
        _startMovingCamera = false;
      }
    }
    else
    {
      if (Input.GetMouseButtonDown(0))
      {
        _startMovingCamera = true;
        _startPosInScreen = Input.mousePosition;
        _lookAtPosWhenStartMoving = _targetLookAtPos;
      }
      else if (Input.GetMouseButton(0) && _startMovingCamera)
      {
        startMoving = true;
        posInScreen = Input.mousePosition;
      }
      else
      {
        _startMovingCamera = false;
      }
    }
    #endregion


    if (startMoving)
    {
      Vector3 deltaMovingInScreen = posInScreen - _startPosInScreen;
      // The 10-pixel threshold applies only before the view has been customized; once the flag is
      // set, every movement counts.
      if (_normalModeMask != 0 || deltaMovingInScreen.sqrMagnitude > MOVING_START_TOLERANT_SQR)
      {
        // update normal mode
        _normalModeMask |= (byte)NormalMode.CUSTOMIZED_POSITION;
        // Each applied drag restarts the 10-second idle timeout.
        _stopChangingCameraTime = 0.0f;

        // Screen Y drives world X and screen X drives world Z. Each ratio maps the full screen to
        // the clamp range and is then multiplied by 1.414. On a 720-pixel-high screen, dragging up
        // 72 pixels gives 72 × (80 / 720) × 1.414 ≈ 11.31.
        float deltaMovingInWorldX = deltaMovingInScreen.y * MOVING_RATIO_Y_IN_SCREEN * MOVING_RATIO_FROM_SCREEN_TO_WORLD;
        float deltaMovingInWorldZ = deltaMovingInScreen.x * MOVING_RATIO_X_IN_SCREEN * MOVING_RATIO_FROM_SCREEN_TO_WORLD;
        
        // The two deltas are rotated 45 degrees onto the X and Z axes, giving x = -X - Z and z =
        // -X + Z. The 11.31 example moves the look-at point by (-11.31, 0, -11.31) from where the
        // drag began, before it is clamped to ±80 in X and ±50 in Z.
        _targetLookAtPos.x = -deltaMovingInWorldX;
        _targetLookAtPos.z = -deltaMovingInWorldX;
        _targetLookAtPos.y = 0.0f;
        _targetLookAtPos.x -= deltaMovingInWorldZ;
        _targetLookAtPos.z += deltaMovingInWorldZ;
        _targetLookAtPos += _lookAtPosWhenStartMoving;

        _targetLookAtPos.x = Mathf.Clamp(_targetLookAtPos.x, -MOVING_X_MAX_IN_WORLD, MOVING_X_MAX_IN_WORLD);
        _targetLookAtPos.z = Mathf.Clamp(_targetLookAtPos.z, -MOVING_Z_MAX_IN_WORLD, MOVING_Z_MAX_IN_WORLD);
      }
    }
    else
    {
      // Idle time accumulates only while the customized flag is set; after more than 10 s the flag
      // clears and following the warriors resumes.
      if (_normalModeMask != 0)
      {
        _stopChangingCameraTime += Time.deltaTime;
        if (_stopChangingCameraTime > CHANGING_TIMEOUT)
        {
          _normalModeMask = 0;
        }
      }
    }
  }

  private void _UpdateCameraLookAtTarget()
  {
    // Aims at the centre of the live warriors as seen in the viewport. It projects each position,
    // takes their bounding box in viewport space, and casts a ray through its centre onto the y =
    // 0 plane.
    Camera cam = Camera.main;

    if (cam == null)
    {
      return;
    }

    Vector3 camPos = cam.transform.position; // backup
    // The projection and the ray below use this doubled position, which puts the camera twice as
    // far from the world origin with unchanged rotation.
    cam.transform.position *= 2.0f;          // keep MIN_PORT = (0, 0), MAX_PORT = (1, 1)
    Vector3 MAX_PORT = Vector3.zero;
    Vector3 MIN_PORT = Vector3.zero;

    // The first warrior seeds both corners. With no live warriors both corners stay at zero, so
    // the ray goes through the viewport's bottom-left corner.
    bool needInitialized = true;
    List<Vector3> warriorPositions = Game.Instance().GetBattlefield().GetWarriors().GetLiveWarriorPositions();
    foreach (Vector3 kv in warriorPositions)
    {
      Vector3 viewPositionKv = cam.WorldToViewportPoint(kv);

      if (needInitialized)
      {
        MIN_PORT = MAX_PORT = viewPositionKv;
        needInitialized = false;
      }
      else
      {
        // else-if is enough because MIN_PORT never exceeds MAX_PORT, so one value cannot be below
        // the minimum and above the maximum at once.
        if (viewPositionKv.x < MIN_PORT.x)
        {
          MIN_PORT.x = viewPositionKv.x;
        }
        else if (viewPositionKv.x > MAX_PORT.x)
        {
          MAX_PORT.x = viewPositionKv.x;
        }

        if (viewPositionKv.y < MIN_PORT.y)
        {
          MIN_PORT.y = viewPositionKv.y;
        }
        else if (viewPositionKv.y > MAX_PORT.y)
        {
          MAX_PORT.y = viewPositionKv.y;
        }
      }
    }

    Plane XZPlane = new Plane(Vector3.up, Vector3.zero);
    Ray ray = cam.ViewportPointToRay((MIN_PORT + MAX_PORT) * 0.5f);
    float hitDistance;
    // Plane.Raycast returns false when the ray is parallel to the plane or points away from it,
    // and the look-at point then falls back to the origin.
    if (XZPlane.Raycast(ray, out hitDistance))
    {
      _targetLookAtPos = ray.GetPoint(hitDistance);
    }
    else
    {
      Debug.LogWarning("The camera's direction and XZ plane are NOT intersecting!");
      _targetLookAtPos = Vector3.zero;
    }

    cam.transform.position = camPos;
  }


  #region helper functions

  /// <summary>
  /// Blends the camera from the given start pose toward the orbit pose for the current targets by t
  /// in [0, 1]. The orbit turns Vector3.left by -45 degrees about Y, plus a ±1 degree sway from
  /// sin(Time.time). In normal mode the camera therefore sits about (-24.75, -24.75) in x and z
  /// from the look-at point, at height 24. The rotation is aimed from the already blended position,
  /// so the position must be set first. Shake is added last, on top of the blended pose.
  /// </summary>
  private void _UpdateCamera(Vector3 cameraStartPos, 
                             Quaternion cameraStartRot,
                             float cameraStartFov,
                             float t)
  {
    Camera cam = Camera.main;


    // IDLE: 往复环绕
    float angleY = IDLE_ROTATE_ANGLE * Mathf.Sin(Time.time);
    Quaternion normalRotation = Quaternion.Euler(0, angleY - ROT_ANGLE, 0);
    Vector3 targetPos = _targetLookAtPos + normalRotation * (Vector3.left * DISTANCE * _targetDistanceMultipler);
    targetPos.y = _targetHeight * _targetDistanceMultipler;
    cam.transform.position = Vector3.Lerp(cameraStartPos, targetPos, t);

    Quaternion targetRotation = Quaternion.LookRotation(_targetLookAtPos - cam.transform.position);
    cam.transform.rotation = Quaternion.Slerp(cameraStartRot, targetRotation, t);

    cam.fieldOfView = Mathf.Lerp(cameraStartFov, _targetFov, t);


    if (FxShakeCamera.IsShaking)
    {
      cam.transform.position += FxShakeCamera.ShakeLocalPosotion;
      cam.transform.rotation = FxShakeCamera.ShakeLocalRotation * cam.transform.rotation;
    }
  }

  #endregion


  #region normal camera settings

  /// <summary>
  /// Captured from Screen.width and Screen.height when the controller is constructed. One screen
  /// width of horizontal drag maps to 50 units and one screen height of vertical drag maps to 80
  /// units, before the 1.414 factor.
  /// </summary>
  private readonly float MOVING_RATIO_X_IN_SCREEN = MOVING_Z_MAX_IN_WORLD / Screen.width;
  private readonly float MOVING_RATIO_Y_IN_SCREEN = MOVING_X_MAX_IN_WORLD / Screen.height;

  /// <summary>
  /// 开始用户touch操作调整视角的标志
  /// </summary>
  private bool _startMovingCamera;

  /// <summary>
  /// 用户touch开始时的位置
  /// </summary>
  private Vector3 _startPosInScreen;

  /// <summary>
  /// 用户touch开始时的lookat目标位置
  /// </summary>
  private Vector3 _lookAtPosWhenStartMoving;

  /// <summary>
  /// Seconds since the last applied drag, counted while the customized flag is set.
  /// </summary>
  private float _stopChangingCameraTime;

  #endregion
}
