using UnityEngine;

[RequireComponent (typeof (CharacterController))]
public class CharacterMotor : MonoBehaviour {

	[System.Serializable]
	public class CharacterMotorMovement {
		[System.NonSerialized]
		public CollisionFlags collisionFlags;
		[System.NonSerialized]
		public Vector3 velocity;
		[System.NonSerialized]
		public GameObject lastHitGround;
		[System.NonSerialized]
		public GameObject hitGround;
		[System.NonSerialized]
		public EdgeProximity hitGroundEdge;

		public float maxForwardSpeed = 10.0f;
		public float maxSidewaysSpeed = 10.0f;
		public float maxBackwardsSpeed = 10.0f;
		[System.NonSerialized]
		public AnimationCurve slopeSpeedMultiplier = new AnimationCurve(new Keyframe[]{new Keyframe(-90, 1), new Keyframe(0, 1), new Keyframe(90, 0)});
		public float maxGroundAcceleration = 30.0f;
		public float maxAirAcceleration = 20.0f;
		public float maxFallSpeed = 20.0f;
		public float maxFallSpeedMegaGravity = 40.0f;
		[System.NonSerialized]
		public Vector3 frameVelocity = Vector3.zero;
		[System.NonSerialized]
		public Vector3 hitPoint = Vector3.zero;
		[System.NonSerialized]
		public Vector3 lastHitPoint = new Vector3(Mathf.Infinity, 0, 0);
		
		public void cleanup() {
			collisionFlags = CollisionFlags.None;
			velocity = Vector3.zero;
			frameVelocity = Vector3.zero;
			hitPoint = Vector3.zero;
			lastHitGround = null;
			hitGround = null;
			hitGroundEdge = null;
			lastHitPoint = new Vector3(Mathf.Infinity, 0, 0);
		}
	}

	[System.Serializable]
	public class CharacterMotorJumping {
		public float baseHeight = 1.0f;
		public float extraHeight = 4.1f;
		public float perpAmount = 0.0f;
		public float steepPerpAmount = 0.5f;

		[System.NonSerialized]
		public Vector3 jumpDir = Vector3.up;
		[System.NonSerialized]
		public float jumpActivatedTimestamp = -1f;
		[System.NonSerialized]
		public float jumpDownTimeId = float.NegativeInfinity;
		
		public void cleanup() {
			jumpDir = Vector3.up;
			jumpActivatedTimestamp = -1f;
			jumpDownTimeId = Mathf.NegativeInfinity;
		}
	}

	[System.Serializable]
	public class CharacterMotorMovingPlatform {
		[System.NonSerialized]
		public Platform hitPlatform;
		[System.NonSerialized]
		public Platform activePlatform;
		[System.NonSerialized]
		public Vector3 activeLocalPoint;
		[System.NonSerialized]
		public Vector3 activeGlobalPoint;
		[System.NonSerialized]
		public Quaternion activeLocalRotation;
		[System.NonSerialized]
		public Quaternion activeGlobalRotation;
		[System.NonSerialized]
		public Vector3 platformVelocity;
		public void cleanup() {
			hitPlatform = null;
			activePlatform = null;
			activeLocalPoint = new Vector3();
			activeGlobalPoint = new Vector3();
			activeLocalRotation = new Quaternion();
			activeGlobalRotation = new Quaternion();
			platformVelocity = new Vector3();
		}
	}

	[System.Serializable]
	public class CharacterMotorSliding {
		public bool enabled = true;
		public float slidingSpeed = 15;
		public float sidewaysControl = 1.0f;
		public float speedControl = 0.4f;
		public void cleanup() {}
	}
	
	public CharacterMotorMovement movement = new CharacterMotorMovement();
	public CharacterMotorJumping jumping = new CharacterMotorJumping();
	public CharacterMotorMovingPlatform movingPlatform = new CharacterMotorMovingPlatform();
	public CharacterMotorSliding sliding = new CharacterMotorSliding();
	
	[System.NonSerialized]
	public Vector3 groundNormal = Vector3.up;
	public float goodJumpTimestamp = -1f;
	[System.NonSerialized]
	public float[] groundNormalYLastFrames = new float[50];
	[System.NonSerialized]
	public Vector3 inputMoveDirection = Vector3.zero;
	[System.NonSerialized]
	public Vector3 roarVector = Vector3.zero;
	[System.NonSerialized]
	public bool inputJump = false;
	[System.NonSerialized]
	public Vector3 secondJumpRemainingForce = Vector3.zero;
	[System.NonSerialized]
	public bool didSecondJump = false;
	[System.NonSerialized]
	public bool secondJump = false;
	[System.NonSerialized]
	public bool doMegaGravity = false;
	[System.NonSerialized]
	public float inputJumpUpTimestamp = -1f;
	[System.NonSerialized]
	public float inputJumpDownTimestamp = -1f;
	[System.NonSerialized]
	public float speedBoostRatio = 1f;
	[System.NonSerialized]
	public bool grounded = false;
	private int nextGroundNormalYLastFrames = 0;

	[HideInInspector]
	public int teleportsUsedInAir = 0;

	[System.NonSerialized]
	public Vector3 explosion = Vector3.zero;

	private static RaycastHit[] sphereCastHits = new RaycastHit[1000];

	private float lostFootingTimestamp;

	public void cleanup() {
		inputMoveDirection = Vector3.zero;
		roarVector = Vector3.zero;
		inputJump = false;
		inputJumpUpTimestamp = -1f;
		inputJumpDownTimestamp = -1f;
		speedBoostRatio = 1f;
		grounded = false;
		secondJump = false;
		didSecondJump = false;
		doMegaGravity = false;
		secondJumpRemainingForce = Vector3.zero;
		groundNormal = Vector3.zero;
		teleportsUsedInAir = 0;
		explosion = Vector3.zero;
		lostFootingTimestamp = -1f;
		stuckInPlatformsFrame = 0;

		movement.cleanup();
		jumping.cleanup();
		movingPlatform.cleanup(); 
		sliding.cleanup();
	}
	

	public AnimationCurve teleportGravityMultiplier;
	public float capsuleVerticalOffsetToCylinder;

	private CharacterController controller;
	
	private int notCharacterLayer;
	private int notCharacterLayerWithoutSquish;

	private FPSInputController fpsInputController;
	public int stuckInPlatformsFrame;
	public float currentEdgeProximityAlpha;
	public float edgeProximityAlpha;
	public float goodJumpValue;
	
	void Awake () {
		cleanup();
		notCharacterLayer = ~((1 << LayerMask.NameToLayer("CharacterCollision")) | (1 << LayerMask.NameToLayer("Projectile")));
		notCharacterLayerWithoutSquish = ~((1 << LayerMask.NameToLayer("CharacterCollision")) | (1 << LayerMask.NameToLayer("Projectile")) | (1 << LayerMask.NameToLayer("DoNotSquish")));
		controller = GetComponent<CharacterController>();
		
		fpsInputController = GetComponent<FPSInputController>();

		DebugGUI.SetGraphProperties ("A", "Frame Vel", -10, 20, 2, new Color(1,0,1), false);
	}
	
	Vector3 calculateGravity() {
		return Physics.gravity * teleportGravityMultiplier.Evaluate(teleportsUsedInAir) * 2.0f;
	}
	
	private void syncPlatformPoints () {
		movingPlatform.activeGlobalPoint = transform.position + Vector3.up * (controller.center.y - controller.height*0.5f + controller.radius);
		movingPlatform.activeLocalPoint = movingPlatform.activePlatform.transform.InverseTransformPoint(movingPlatform.activeGlobalPoint);
		movingPlatform.activeGlobalRotation = transform.rotation;
		movingPlatform.activeLocalRotation = Quaternion.Inverse(movingPlatform.activePlatform.transform.rotation) * movingPlatform.activeGlobalRotation;
	}

	void analyzeHit(RaycastHit hit) {
		bool isVoid = hit.point == Vector3.zero && hit.distance == 0;
		Vector3 collisionPoint = hit.collider.isTrigger || isVoid ? transform.position : hit.point;

		CollisionRule.reportCollision("CharacterControllerCustom", gameObject, hit.collider.gameObject, collisionPoint, hit.normal);

		// We only consider hits with normals that are "up"
		if (hit.normal.y > groundNormal.y) {
			groundNormal = hit.normal;
			movingPlatform.hitPlatform = hit.collider.GetComponent<Platform>();
			movement.hitGround = hit.collider.gameObject;
			movement.hitGroundEdge = hit.collider.gameObject.GetComponent<EdgeProximity>();

			movement.hitPoint = collisionPoint;

		}
		movement.frameVelocity = Vector3.zero;
	}

	public void performFixedUpdate() {
		// So we don't have ground movement just because of gravity
		if (!GameManager.firstInputReceived) {
			return;
		}
		

		Vector3 velocity = movement.velocity;
		
		// From inputs
		velocity = ApplyInputVelocityChange (velocity);
		
		// From gravity and jumping
		velocity = ApplyGravityAndJumping (velocity);

		// Any platform
		if (MoveWithPlatform ()) {
			var newGlobalPoint = movingPlatform.activePlatform.transform.TransformPoint(movingPlatform.activeLocalPoint);
			var moveDistance = (newGlobalPoint - movingPlatform.activeGlobalPoint);
			if (moveDistance != Vector3.zero)
				controller.Move (moveDistance);
			var newGlobalRotation = movingPlatform.activePlatform.transform.rotation * movingPlatform.activeLocalRotation;
			var rotationDiff = newGlobalRotation * Quaternion.Inverse(movingPlatform.activeGlobalRotation);
			var yRotation = rotationDiff.eulerAngles.y;
			if (yRotation != 0) {
				// Prevent rotation of the local up vector
				transform.Rotate(0, yRotation, 0);
			}
		}

		// Save lastPosition for velocity calculation.
		Vector3 lastPosition = transform.position;

		// Calculate actual motion
		Vector3 mixedVelocityGravity = roarVector;
		mixedVelocityGravity.y += calculateGravity().y * Time.deltaTime * 2f;
		Vector3 displacement = Vector3.Lerp(velocity, mixedVelocityGravity, roarVector.magnitude / 30);
		Vector3 intendedVelocity = displacement;
		displacement *= Time.deltaTime;

		float stepOffset = Mathf.Max(controller.stepOffset, new Vector3(displacement.x, 0, displacement.z).magnitude);
		if(grounded) {
			displacement -= stepOffset * Vector3.up;
		}
		displacement += explosion * Time.deltaTime;
		explosion = Vector3.MoveTowards(explosion, Vector3.zero, Time.deltaTime * 60f);
		
		// Move our character
		movingPlatform.hitPlatform = null;
		movement.hitGround = null;
		movement.hitGroundEdge = null;

		groundNormal = Vector3.zero;

		float r = 0.7f;
		float q = 0.9f;
		Vector3 d = Vector3.up * ((controller.height - controller.radius * 2f) * 0.5f * r);

		int c = Physics.OverlapCapsuleNonAlloc(transform.position - d, transform.position + d,
		controller.radius * q, penetrationOverlapColliders, notCharacterLayerWithoutSquish, QueryTriggerInteraction.Collide);
		for (int i=0; i < c; i++) {
			var platform = penetrationOverlapColliders[i].GetComponentInParent<SpawnedPlatform>();
			if (platform != null) {
				platform.destroy();
				continue;
			}
		}

		movement.collisionFlags = controller.Move(displacement);
		
		Vector3 actualDisplacement = transform.position - lastPosition;
		
		float actualMagnitude = actualDisplacement.sqrMagnitude;

		Vector3 hopefulDisplacement = displacement - actualDisplacement;
		
		if (movement.collisionFlags == CollisionFlags.None) {
			if (actualMagnitude > 10.0f * 10.0f) {
				transform.position = lastPosition;
				Debug.Log("NOTE(Bratenex): Blocking giant jump in position for no apparent reason.");
			} else if (hopefulDisplacement.magnitude > 0.000001f) {
				// I think this will never ever trigger, but in case it does hopefully it works
				movement.collisionFlags = controller.Move(hopefulDisplacement);
				actualDisplacement = transform.position - lastPosition;
				actualMagnitude = actualDisplacement.sqrMagnitude;
				hopefulDisplacement -= actualDisplacement;
			}
		}

		if (actualMagnitude > 10000.0f * 10000.0f) {
			Debug.Log("Void " + displacement + " " + movement.collisionFlags + " " + (lastPosition - transform.position).magnitude);
			transform.position = lastPosition;
		}

		Vector3 offset = Vector3.up * (controller.height * 0.5f + controller.skinWidth - controller.radius);
		Vector3 capsuleP0 = lastPosition-offset;
		Vector3 capsuleP1 = lastPosition+offset;

		Vector3 capsuleCastDirection = transform.position - lastPosition;
		int pending = Physics.CapsuleCastNonAlloc(capsuleP0, capsuleP1, controller.radius, capsuleCastDirection.normalized, sphereCastHits, capsuleCastDirection.magnitude, notCharacterLayer);
		for (int i = 0; i < pending; i++) {
			var hit = sphereCastHits[i];

			bool isVoid = hit.point == Vector3.zero && hit.distance == 0;
			Vector3 collisionPoint = hit.collider.isTrigger || isVoid ? transform.position : hit.point;

			CollisionRule.reportCollision("CharacterControllerCustom", gameObject, hit.collider.gameObject, collisionPoint, hit.normal);
		}

		movement.lastHitPoint = movement.hitPoint;
		if (movingPlatform.activePlatform != movingPlatform.hitPlatform) {
			movingPlatform.activePlatform = movingPlatform.hitPlatform;
			if (movingPlatform.activePlatform) {
				syncPlatformPoints();
			}
		}
		
		// Calculate the velocity based on the current and previous position.
		// This means our velocity will only be the amount the character actually moved as a result of collisions.
		if (movingPlatform.activePlatform != null) {
			var newGlobalPoint = movingPlatform.activePlatform.transform.localToWorldMatrix.MultiplyPoint3x4(movingPlatform.activeLocalPoint);
			var lastGlobalPoint = movingPlatform.activePlatform.previousLocalToWorldMatrix.MultiplyPoint3x4(movingPlatform.activeLocalPoint);
			movingPlatform.platformVelocity = (newGlobalPoint - lastGlobalPoint) / Time.deltaTime;
		}
		else {
			movingPlatform.platformVelocity = Vector3.zero;
		}
		
		Vector3 prevVelocity = movement.velocity;
		movement.velocity = (transform.position - lastPosition) / Time.deltaTime;

		if (movement.velocity.y > 20.0f && prevVelocity.y < movement.velocity.y) {
			Debug.Log("bounce fix " + movement.velocity.y + " to " + prevVelocity.y);
			movement.velocity.y = prevVelocity.y;
		}

		Vector3 nonVerticalDisplacement = new Vector3(movement.velocity.x, 0, movement.velocity.z);
		if (nonVerticalDisplacement == Vector3.zero) {
			movement.velocity = new Vector3(0, movement.velocity.y, 0);
		} else {
			float dot = Vector3.Dot(nonVerticalDisplacement, nonVerticalDisplacement) / nonVerticalDisplacement.sqrMagnitude;
			movement.velocity = nonVerticalDisplacement * Mathf.Clamp01(dot) + movement.velocity.y * Vector3.up;
		}

		if (movement.velocity.y < intendedVelocity.y - 0.001) {
			if (movement.velocity.y < 0) {
				// Something pushed the controller down.
				movement.velocity.y = intendedVelocity.y;
			}else {
				// This can happen if we act on a Jump but were already moving upwards for whatever reason.
				jumping.jumpActivatedTimestamp = -1f;
			}
		}

		// We were grounded but got away from the ground
		bool grounded2 = groundNormal.y > 0.01f;
		if (grounded && (!grounded2 || explosion.sqrMagnitude > 0.001f)) {
			// Calculate pushing force based on the velocity of the thing we are standing on.
			Replay.reportEvent(ReplayEvent.UNGROUND);
			grounded = false;
			
			lostFootingTimestamp = Time.time;
			
			movement.frameVelocity = movingPlatform.platformVelocity;
			movement.velocity += movingPlatform.platformVelocity;
			
			SendMessage("OnFall", SendMessageOptions.DontRequireReceiver);
			// We pushed the character down to ensure it would stay on the ground if there was any.
			// But there wasn't so it is airborne now.
			transform.position += stepOffset * Vector3.up;
			return;
			
		} else if (!grounded && grounded2) {
			if (jumping.jumpActivatedTimestamp > 0.0f
			&& (movement.collisionFlags & CollisionFlags.Below) != 0) {
				jumping.jumpActivatedTimestamp = -1f;
			}

			bool shouldTouchGround = movement.collisionFlags == CollisionFlags.CollidedBelow && !TooSteep(-1f);
			bool steepException = movement.collisionFlags != CollisionFlags.CollidedBelow;
			if (jumping.jumpActivatedTimestamp < 0.0f && (movement.hitGround.GetComponentInChildren<SteepMarker>() != null ? shouldTouchGround : steepException)) {
				// We were airborne but just landed
				SendMessage("OnLand", new object[]{movement.hitGround, prevVelocity.y}, SendMessageOptions.DontRequireReceiver);
				grounded = true;
				for(int i = 0; i < groundNormalYLastFrames.Length; i++)
					groundNormalYLastFrames[i] = groundNormal.y;
				
				didSecondJump = false;
				secondJumpRemainingForce = Vector3.zero;
				lostFootingTimestamp = -1f;

				movement.velocity -= movement.frameVelocity;
				movement.frameVelocity = Vector3.zero;
			}
		}
		if (MoveWithPlatform ()) {
			movingPlatform.activeGlobalPoint = transform.position + Vector3.up * (controller.center.y - controller.height*0.5f + controller.radius);
			movingPlatform.activeLocalPoint = movingPlatform.activePlatform.transform.InverseTransformPoint(movingPlatform.activeGlobalPoint);
			movingPlatform.activeGlobalRotation = transform.rotation;
			movingPlatform.activeLocalRotation = Quaternion.Inverse(movingPlatform.activePlatform.transform.rotation) * movingPlatform.activeGlobalRotation;
		}

		#if CLOCKWORK_BUILD
		if (Game.currentLevel != 24 && Game.currentLevel != 32 && Game.currentLevel != 499 && Game.currentLevel != 165 && Game.currentLevel != 130
		&& !fpsInputController.splitTransitionInProgress && fpsInputController.followPath == null && !CharacterPortal.isCharacterJumpingLol) {
		#else
		if (Game.currentLevel != 24 && Game.currentLevel != 32 && Game.currentLevel != 499 && Game.currentLevel != 165
		&& !fpsInputController.splitTransitionInProgress && fpsInputController.followPath == null && !CharacterPortal.isCharacterJumpingLol) {
		#endif
			// Cannot use proper size cause we need it closer to the ground
			float r2 = 0.9f;
			float q2 = 0.9f;
			Vector3 d2 = Vector3.up * ((controller.height - controller.radius * 2f) * 0.5f * r2);

			int c2 = Physics.OverlapCapsuleNonAlloc(transform.position - d2, transform.position + d2,
			controller.radius * q2, penetrationOverlapColliders, notCharacterLayerWithoutSquish, QueryTriggerInteraction.Collide);
			for (int i=0; i < c2; i++) {
				var rule = penetrationOverlapColliders[i].GetComponentInParent<CollisionRule>();
				var platform = penetrationOverlapColliders[i].GetComponentInParent<SpawnedPlatform>();
				if (platform != null) {
					platform.destroy();
				} else if (rule != null && rule.canKill) {
					SendMessage("OnSquish", SendMessageOptions.DontRequireReceiver);
				} else if (rule == null || !rule.isRocket) {
					Debug.Log("NOTE(Bratenex): Squished! Or possible error.");
					SendMessage("OnSquish", SendMessageOptions.DontRequireReceiver);

					if (Game.startedFrom == StartedFrom.DEFAULT) {
						Debug.Log("NOTE(Bratenex): Squished! Or possible error. Reloading the level!");
						if (Game.isSpeedrun() && Speedrun.isOnFirstLevelAndHasntCollectedBeer()) {
							Speedrun.resetProgress();
						}
						Game.startLevel(Game.currentLevel);
					}
				}
			}
		}

		if (movingPlatform != null && movingPlatform.activePlatform != null
		&& movingPlatform.activePlatform.transform.name.StartsWith("ProjectileRocket")) {
			if (rocketRideStartTime < 0) {
				rocketRideStartTime = Time.time;
			}
			if (rocketRideStartTime > 0 && Time.time - rocketRideStartTime > 1f) {
				OneLiners.ridingRocket();
			}
		} else {
			rocketRideStartTime = -1f;
		}


		groundNormalYLastFrames[nextGroundNormalYLastFrames] = groundNormal.y;
		nextGroundNormalYLastFrames = (nextGroundNormalYLastFrames + 1) % groundNormalYLastFrames.Length;
	}

	static float rocketRideStartTime = -1f;
	
	static Collider[] penetrationOverlapColliders = new Collider[100];

	float cubicCurve(float f1, float f2, float t) {
		var ti = 1.0f - t;
		return 3.0f*ti*ti*t*f1 + 3.0f*ti*t*t*f2 + t*t*t;
	}

	void Update () {
	}

	Vector3 ApplyInputVelocityChange (Vector3 velocity) {
		Vector3 desiredVelocity;
		if (grounded && TooSteep(-1)) {
			// cancel input from input direction exactly along the normal of the steep slope.
			Vector3 direction2Project = new Vector3(groundNormal.x, 0, groundNormal.z).normalized;
			Vector3 projectedInput = Vector3.Project(inputMoveDirection, direction2Project);

			desiredVelocity = direction2Project + projectedInput * sliding.speedControl + (inputMoveDirection-projectedInput) * sliding.sidewaysControl;
			desiredVelocity *= sliding.slidingSpeed;
		} else {
			Vector3 directionInSpace = transform.InverseTransformDirection(inputMoveDirection);
			float maxSpeed = MaxSpeedInDirection (directionInSpace);

			if (grounded) {
				// Extra velocity on downhill slopes. Uphill slopes slow down the run.
				float slope = Mathf.Asin(movement.velocity.normalized.y) * Mathf.Rad2Deg;
				maxSpeed *= movement.slopeSpeedMultiplier.Evaluate(slope);
				maxSpeed *= 1.015f;
			}

			// Slightly slow down while moving fast vertically
			float verticalSlowdown = 1f - Mathf.Clamp01(Mathf.Abs(movement.velocity.y) / calculateMaxFallGravity()) * 0.015f;
			maxSpeed *= verticalSlowdown;

			// Calculate desired velocity
			desiredVelocity = transform.TransformDirection(directionInSpace * maxSpeed * speedBoostRatio);
		}
		
		desiredVelocity += movement.frameVelocity;
		desiredVelocity.y = 0;

		// Adjust for speed along the slope when grounded.
		if (grounded) {
			desiredVelocity = Vector3.Cross(Vector3.Cross(Vector3.up, desiredVelocity), groundNormal).normalized * desiredVelocity.magnitude;
		} else {
			// Don't give any downwards velocity if you are in the air.
			velocity.y = 0;
		}

		// Enforce max velocity change
		float maxVelocityChange = GetMaxAcceleration(grounded) * Time.deltaTime;
		Vector3 velocityChange = (desiredVelocity - velocity);
		if (velocityChange.sqrMagnitude > maxVelocityChange * maxVelocityChange) {
			velocityChange = velocityChange.normalized * maxVelocityChange;
		}

		// Apply change
		velocity += velocityChange;

		// Small discrepancies between desiredVelocity and actual velocity (for example due to flat ground next to the slope)
		// was causing the character to jump up every frame on slopes. This makes it that if we are grounded the velocity.y
		// will always be 0 or negative.
		if (grounded) velocity.y = Mathf.Min(velocity.y, 0f);
		return velocity;
	}
	
	Vector3 ApplyGravityAndJumping (Vector3 velocity) {
		if (jumping.jumpActivatedTimestamp > 0f) {
			if (grounded || !inputJump || didSecondJump) {
				jumping.jumpActivatedTimestamp = -1f;
			}
		}
		
		if(grounded) {
			velocity.y = Mathf.Min(0.0f, velocity.y) + calculateGravity().y * Time.deltaTime;
		} else {
			velocity.y = movement.velocity.y + calculateGravity().y * Time.deltaTime;

			// Jump Force Gravity equivalent
			if (jumping.jumpActivatedTimestamp > 0f) {
				if (Time.time - jumping.jumpActivatedTimestamp < jumping.extraHeight / CalculateJumpVerticalSpeed(jumping.baseHeight)) {
					velocity += jumping.jumpDir * -calculateGravity().y * Time.deltaTime;
				} else {
					jumping.jumpActivatedTimestamp = -1;
				}
			}
		}

		DebugGUI.Graph ("A", lastFramesGroundYAverage());

		// So we make sure we don't jump while we are already jumping.
		if (jumping.jumpActivatedTimestamp < 0f && jumping.jumpDownTimeId != inputJumpDownTimestamp) {
			bool quickToReleaseExemption = !inputJump && Time.time - inputJumpUpTimestamp < 0.2f;
			float elapsedSinceFootingLost = Time.time - lostFootingTimestamp;
			bool inComa = elapsedSinceFootingLost < -1f;
			bool noFootingYet = !grounded && !didSecondJump && secondJump;
			if ((grounded && (inputJump || quickToReleaseExemption)) || noFootingYet || inComa) {
				goodJumpTimestamp = Time.time;
				goodJumpValue = edgeProximityAlpha;

				if (noFootingYet) {
					didSecondJump = true;
					secondJumpRemainingForce = Vector3.up * 3;
				}

				jumping.jumpDownTimeId = inputJumpDownTimestamp;
				lostFootingTimestamp = -1f;
				
				Replay.reportEvent(ReplayEvent.UNGROUND);
				grounded = false;
				jumping.jumpActivatedTimestamp = Time.time;

				if (noFootingYet || (movement.hitGround != null && !canEdgeJumpOnGround()) || velocity.sqrMagnitude < 1f) {
					if (TooSteep()) {
						jumping.jumpDir = Vector3.Slerp(Vector3.up, groundNormal, jumping.steepPerpAmount);
					} else {
						jumping.jumpDir = Vector3.Slerp(Vector3.up, groundNormal, jumping.perpAmount);
					}
				} else {
					bool alwaysEdgeJump = Game.hasModifier(ModifierType.AlwaysEdgeJump);
					float normal = lastFramesGroundYAverage();
					float normalAdj = 0.9f + normal - groundNormal.y;
					float cliffistance = calculateEdgeDistance();
					if ((normal > slopeCheckValue() && TooSteep(normalAdj) && cliffistance < 0.001f) || alwaysEdgeJump) {
						if (!UnityUtils.isClose(normal, groundNormal.y, 0.00001f))
						{
							addEdgeJumpOverlayIfPossible();
							Vector3 s = Vector3.ProjectOnPlane(groundNormal, Vector3.up);
							Debug.DrawRay(movement.hitPoint, s, Color.red, 50.0f);
							Debug.DrawRay(movement.hitPoint, Vector3.up, Color.cyan, 50.0f);
							Debug.DrawRay(movement.hitPoint, Vector3.Slerp(Vector3.up, s, jumping.steepPerpAmount), Color.white, 50.0f);
							jumping.jumpDir = Vector3.Slerp(Vector3.up, s, jumping.steepPerpAmount).normalized;
						} else if (alwaysEdgeJump) {
							addEdgeJumpOverlayIfPossible();
							Vector3 planarForwardDir = Vector3.ProjectOnPlane(controller.transform.forward, Vector3.up);
							Debug.DrawRay(movement.hitPoint, planarForwardDir, Color.red, 50.0f);
							Debug.DrawRay(movement.hitPoint, Vector3.up, Color.cyan, 50.0f);
							Debug.DrawRay(movement.hitPoint, Vector3.Slerp(Vector3.up, planarForwardDir, jumping.steepPerpAmount), Color.white, 50.0f);
							jumping.jumpDir = Vector3.Slerp(Vector3.up, planarForwardDir, jumping.steepPerpAmount).normalized;
						} else {
							jumping.jumpDir = getBounceJumpDir(cliffistance);
						}
					} else if (!TooSteep()) {
						jumping.jumpDir = Vector3.Slerp(Vector3.up, groundNormal, jumping.perpAmount);
					} else {
						jumping.jumpDir = getBounceJumpDir(cliffistance);
					}
				}

				if (!noFootingYet || velocity.y < 0.0f) {
					velocity.y = 0; // !noFootingYet for case when player gets detached from surface early and jump to align for rocket jump
				}

				velocity += jumping.jumpDir * CalculateJumpVerticalSpeed(jumping.baseHeight);
				if (elapsedSinceFootingLost < -1f) {
					velocity += Vector3.up * -calculateGravity().y * elapsedSinceFootingLost;
				}
				movement.frameVelocity = movingPlatform.platformVelocity;
				velocity += movingPlatform.platformVelocity;
				SendMessage("OnJump", noFootingYet, SendMessageOptions.DontRequireReceiver);
			}
		}

		if (!grounded) {
			if (doMegaGravity) {
				velocity -= Vector3.up * 30f;
			} else {
				velocity += secondJumpRemainingForce;
				secondJumpRemainingForce = Vector3.MoveTowards(secondJumpRemainingForce, Vector3.zero, Mathf.Abs(calculateGravity().y) * Time.deltaTime * 4f);
			}
		}

		velocity.y = Mathf.Clamp(velocity.y, -calculateMaxFallGravity(), Mathf.Max(calculateMaxFallGravity(), movement.frameVelocity.y));

		return velocity;
	}

	private void addEdgeJumpOverlayIfPossible() {
		if (movement.hitGround.GetComponent<EdgeProximity>()
		|| movement.hitGround.GetComponent<Platform>()
		|| movement.hitGround.GetComponent<DecalTarget>()
		|| movement.hitGround.GetComponent<SpawnedPlatform>()) {
			fpsInputController.edgeJumpTimestamp = Time.time;
		}
	}

	Vector3 getBounceJumpDir(float edgeDistance) {
		Vector3 ret = Vector3.Slerp(Vector3.up, groundNormal, jumping.steepPerpAmount);
		Debug.Log("getBounceJumpDir " + ret.ToString("F2"));
		return ret;
	}

	bool canEdgeJumpOnGround() {
		return !movement.hitGround.TryGetComponent<SteepMarker>(out _)
		&& !movement.hitGround.TryGetComponent<NoEdgeJumpMarker>(out _)
		&& movement.hitGround.GetComponentInParent<RingTrigger>() == null;
	}

	float calculateMaxFallGravity() {
		if (!doMegaGravity) {
			return movement.maxFallSpeed;
		}

		return movement.maxFallSpeedMegaGravity;
	}

	void printColliders(Collider[] colliders) {
		string s = "";
		foreach (var c in colliders) {
			s += c.gameObject.name + " ";
		}
		Debug.Log(s);
	}

	void OnControllerColliderHit (ControllerColliderHit hit) {
		if (hit.normal.y > 0) {
			groundNormal = hit.normal;
			movingPlatform.hitPlatform = hit.collider.GetComponent<Platform>();
			movement.lastHitGround = movement.hitGround = hit.collider.gameObject;
			movement.hitGroundEdge = hit.collider.gameObject.GetComponent<EdgeProximity>();

			movement.hitPoint = hit.point;
		}
		movement.frameVelocity = Vector3.zero;
	}

	public float calculateEdgeDistance() {
		EdgeProximity groundEdge = movement.hitGroundEdge;
		if (!groundEdge) {
			return -1;
		}

		Vector3 position = movement.hitPoint;

		float minDistSqr = float.MaxValue;
		for (int i = 0; i < groundEdge.edges.Length; i += 3) {
			var a = groundEdge.gameObject.transform.TransformPoint(groundEdge.edges[i]); // Start of the edge
			var b = groundEdge.gameObject.transform.TransformPoint(groundEdge.edges[i+1]); // End of the edge
			Vector3 aToB = (b - a).normalized; // Direction of aToB
			var projectedPoint = Vector3.Lerp(a, b, Vector3.Dot(aToB, position-a) / (b-a).magnitude);

			var wallDir = groundEdge.gameObject.transform.TransformDirection(groundEdge.edges[i+2]); // Outside of the level

			var vertical = Vector3.Dot((position - projectedPoint), wallDir);
			// vertical <= 0.0000001 because of numerical stability in exact-intersection case
			// (such as ground[4].edges[0] and position = new Vector3(55, 22.5f, -31) in story park when you are on the pole thingy you know)
			if (vertical <= 0.0000001) {
				float distSqr = (position - projectedPoint).sqrMagnitude;
				minDistSqr = Mathf.Min(minDistSqr, distSqr);
			}
		}

		return Mathf.Sqrt(minDistSqr);
	}

	public float calculateEdgeDistanceComplex(float secondsIntoFuture = 0.0f) {
		EdgeProximity groundEdge = movement.hitGroundEdge;
		if (!groundEdge) {
			return -1;
		}

		Vector3 position = movement.hitPoint;
		Vector3 futurePosition = movement.hitPoint + movement.velocity * secondsIntoFuture;

		float minDistSqr = float.MaxValue;
		float minPredictDistSqr = float.MaxValue;
		int minPredictDistIndex = -1;
		RaycastHit hit;
		bool willBeTouchingGround = groundEdge.gameObject.GetComponent<Collider>().Raycast(new Ray(futurePosition + transform.up, -transform.up), out hit, 2.0f);
		for (int i = 0; i < groundEdge.edges.Length; i += 3) {
			var a = groundEdge.gameObject.transform.TransformPoint(groundEdge.edges[i]); // Start of the edge
			var b = groundEdge.gameObject.transform.TransformPoint(groundEdge.edges[i+1]); // End of the edge
			Vector3 aToB = (b - a).normalized; // Direction of aToB
			var wallDir = groundEdge.gameObject.transform.TransformDirection(groundEdge.edges[i+2]); // Outside of the level
			float edgeLengthSqrRcp = 1.0f / (b - a).magnitude;
			float param = Vector3.Dot(aToB, position - a) * edgeLengthSqrRcp;
			if (!(param >= 0.0f && param <= 1.0f)) {
				continue;
			}

			var projectedPoint = Vector3.Lerp(a, b, param);

			var vertical = Vector3.Dot((position - projectedPoint), wallDir);
			if (vertical > 0.0f) {
				continue;
			}

			float distSqr = (position - projectedPoint).sqrMagnitude;
			minDistSqr = Mathf.Min(minDistSqr, distSqr);

			float futureParam = Vector3.Dot(aToB, futurePosition - a) * edgeLengthSqrRcp;
			if (!willBeTouchingGround) {
				var futureProjectedPoint = Vector3.Lerp(a, b, futureParam);

				var futureVertical = Vector3.Dot((futurePosition - futureProjectedPoint), wallDir);

				if (futureVertical <= 0.0f) {
					continue;
				}

				float predictDistSqr = distSqr;
				if (predictDistSqr < minPredictDistSqr) {
					minPredictDistSqr = predictDistSqr;
					minPredictDistIndex = i;
				}
			}
		}

		if (minPredictDistIndex != -1) {
			minDistSqr = minPredictDistSqr;
		} else {
			return -1;
		}

		return Mathf.Sqrt(minDistSqr);
	}
	
	bool MoveWithPlatform () {
		return grounded && movingPlatform.activePlatform != null;
	}

	float GetMaxAcceleration (bool grounded) {
		// Maximum acceleration on ground and in air
		if (grounded)
			return movement.maxGroundAcceleration;
		else
			return movement.maxAirAcceleration;
	}

	float CalculateJumpVerticalSpeed (float targetJumpHeight) {
		// From the jump height and gravity we deduce the upwards speed
		// for the character to reach at the apex.
		float res = Mathf.Sqrt(2 * targetJumpHeight * Mathf.Abs(calculateGravity().y));
		if (Game.hasModifier(ModifierType.BiggerJump)) {
			res *= 2f;
		}
		return res;
	}

	bool IsSliding () {
		return (grounded && sliding.enabled && TooSteep(-1f));
	}

	bool TooSteep (float slopeCheck = -1f) {
		if (slopeCheck == -1f) {
			slopeCheck = slopeCheckValue();
		}
		return (groundNormal.y <= slopeCheck);
	}

	float slopeCheckValue() {
		return Mathf.Cos(controller.slopeLimit * Mathf.Deg2Rad);
	}

	float lastFramesGroundYAverage() {
		float sum = 0f;
		for (int i=0; i < groundNormalYLastFrames.Length; i++) {
			sum += groundNormalYLastFrames[i];
		}
		return sum / groundNormalYLastFrames.Length;
	}

	float MaxSpeedInDirection (Vector3 desiredMovementDirection) {
		float result = 0f;
		if (desiredMovementDirection != Vector3.zero) {
			// Get direction multiplier in the direction column
			float multiplier = (desiredMovementDirection.z > 0 ? movement.maxForwardSpeed : movement.maxBackwardsSpeed) / movement.maxSidewaysSpeed;
			// Take the direction and go to the x/z plane projection along these multipliers
			Vector3 desiredMovementDirectionComponentsNormalized = new Vector3(desiredMovementDirection.x, 0, desiredMovementDirection.z / multiplier).normalized;
			result = new Vector3(desiredMovementDirectionComponentsNormalized.x, 0, desiredMovementDirectionComponentsNormalized.z * multiplier).magnitude * movement.maxSidewaysSpeed;
		}

		if (Game.hasModifier(ModifierType.FasterRun)) {
			result *= 1.5f;
		}
		return result;
	}

	public void RotateVelocity(Quaternion rotation) {
		movement.velocity = rotation * movement.velocity;
		movement.frameVelocity = rotation * movement.frameVelocity;
	}
	
	public void SetVelocity (Vector3 velocity) {
		if (grounded) {
			Replay.reportEvent(ReplayEvent.UNGROUND);
		}
		grounded = false;
		movement.velocity = velocity;
		movement.frameVelocity = Vector3.zero;
		SendMessage("OnExternalVelocity", SendMessageOptions.DontRequireReceiver);
	}

	public void SetVelocityFrame (Vector3 velocity) {
		if (grounded) {
			Replay.reportEvent(ReplayEvent.UNGROUND);
		}
		grounded = false;
		movement.velocity = velocity;
		movement.frameVelocity = velocity;
		SendMessage("OnExternalVelocityFrame", SendMessageOptions.DontRequireReceiver);
	}
}
