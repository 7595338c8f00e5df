/*
 * Moves a projectile one fixed step at a time under its own gravity with capped vertical speed,
 * and adds each position to a path that a separate trail object reads. After each move, a sphere
 * cast along the next step reports hits through CollisionRule.reportCollision, nearest first. A
 * hidden copy of the view hierarchy is interpolated every frame so the projectile renders smoothly
 * between physics steps. Shooting, the per-step move, the gate prediction and the generatePath
 * preview all use the same static helpers, so they follow the same curve. The hit buffers are
 * static and shared by every projectile, so each cast's results are used up before the next cast
 * runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Fixed-size buffer of 4096 points; count is the number of valid entries, and writers check it
/// before writing.
/// </summary>
public class ProjectilePath
{
    public uint count = 0;
    public PathPoint[] points = new PathPoint[4096];
}

public class Projectile : Platform
{
    public ProjectilePath path = new ProjectilePath();

    public Material trailMaterial;
    private GameObject trail;

    public GameObject trailParticlesPrefab;
    private GameObject trailParticles;
    /// <summary>
    /// Split points start new trail particle systems only after the first system has spawned in
    /// FixedUpdate.
    /// </summary>
    private bool initialTrailParticleSpawned;
    public float initialTrailParticleSpawnTime = 0.045f;

    public GameObject explosion;

    public Material decalMaterial;
    public Material decalMaterialGlow;

    public GameObject owner;

    public Vector3 velocity;

    private SphereCollider sphereCollider;

    public float startTime;
    public float startTimeUnscaled;

    public GameObject dartParent;

    public float immunity;

    public GameObject excludeBounce;
    public float excludeBounceTimestamp = -1;

    private GameObject view;
    private MeshRenderer meshRenderer;

    private TransformInterpolation viewInterpolation = new TransformInterpolation();

    public bool platform;

    public bool destroyed;

    public ulong skipId;

    /// <summary>
    /// Scales both the step length and the gravity added per step through updateRate.
    /// </summary>
    public float updateModifier = 1;

    public GameObject blastRadius;
    public GameObject rocket;
    public bool straight;
    /// <summary>
    /// Update spins a straight projectile's first view child faster once this is above zero.
    /// </summary>
    public int hits;

    private bool inited;

    private void Awake()
    {
        // Fixed time drives the owner grace period (0.15 s), box collider enabling (0.2 s) and the
        // first trail particles; unscaled time drives the visibility and sound delays.
        startTime = Time.fixedTime;
        startTimeUnscaled = Time.unscaledTime;

        sphereCollider = GetComponent<SphereCollider>();
        // The copy is made under this object's parent, not under the projectile, so it stays
        // hidden until Update shows it after 0.02 s and OnDestroy must destroy it.
        view = TransformInterpolation.duplicateGameObjectViewHierarchy(transform, transform.parent, true, false);
        view.SetActive(false);

        // inited is set in Awake, which runs before Start registers the callback.
        inited = true;

        rocketSoundPlayed = false;
    }

    private void Start()
    {
        Game.restartLevelCallbacks.Add(RestartLevelCallback);

        // The trail lives under the transient level container, so it outlasts the projectile; kill
        // asks it to finish on its own.
        trail = new GameObject();
        trail.transform.parent = Game.transientLevelContainer.transform;
        ProjectileTrail projectileTrail = trail.AddComponent<ProjectileTrail>();
        projectileTrail.material = trailMaterial;
        // The trail reads this same path instance, so every point added here appears in the trail.
        projectileTrail.path = path;

        // Seeding the interpolation with the spawn transform keeps the first frames from blending
        // in from an old position.
        TransformInterpolation.initTo(viewInterpolation, transform);
    }

    private void OnDestroy()
    {
        Game.restartLevelCallbacks.Remove(RestartLevelCallback);
        Destroy(view);
    }

    /// <summary>
    /// Returns false once 4096 points are stored; FixedUpdate then calls kill. On a split after the
    /// first particles exist, emission stops on the current system and a new one starts at the
    /// split, so particles break there.
    /// </summary>
    public bool addPathPoint(float time, Vector3 position, bool split = false)
    {
        if (path.count >= path.points.Length)
        {
            Debug.Log("NOTE(Jordan): Too many positions tracked... This should have been destoryed long ago! Killing the projectile");
            return false;
        }

        path.points[path.count].timeStamp = time;
        path.points[path.count].position = position;
        path.points[path.count].split = split;

        ++path.count;

        if (split)
        {
            if (trailParticles != null && initialTrailParticleSpawned)
            {
                var trailEmission = trailParticles.GetComponent<ParticleSystem>().emission;
                trailEmission.enabled = false;

                trailParticles = Instantiate(trailParticlesPrefab, position, Quaternion.identity);
                trailParticles.transform.parent = Game.transientLevelContainer.transform;
            }
        }

        return true;
    }

    /// <summary>
    /// For example, with fixedDeltaTime 0.02, baseRate 1 and freezeRatio 1 this gives 0.04, the
    /// length of each step.
    /// </summary>
    private static float updateRate(float baseRate)
    {
        return Time.fixedDeltaTime * 2f * baseRate * FPSInputController.freezeRatio;
    }

    private const float MAX_FALL_SPEED = 20f;
    /// <summary>
    /// Shared by every instance. SphereCastNonAlloc drops hits beyond 1024.
    /// </summary>
    static RaycastHit[] sharedHits = new RaycastHit[1024];

    /// <summary>
    /// With gravity (0, -9.81, 0) and a rate of 0.04, each step adds about -9.81 * 2 * 0.04 * 0.9 ≈
    /// -0.706 to y. Straight projectiles keep their velocity.
    /// </summary>
    private static Vector3 nextUpdateVelocity(Vector3 current, float baseRate, bool straight)
    {
        return current + (straight ? Vector3.zero : Physics.gravity * 2f * updateRate(baseRate) * 0.9f);
    }

    /// <summary>
    /// Only y is changed: vertical speed beyond ±20 grows logarithmically. For example, a fall of
    /// 25 becomes ln(6) * 2.5 + 20 ≈ 24.48, and 30 becomes about 25.99.
    /// </summary>
    private static Vector3 transformVelocity(Vector3 velocity)
    {
        Vector3 result = velocity;
        float fall = Mathf.Abs(result.y);
        if (fall > MAX_FALL_SPEED)
        {
            result.y = Mathf.Sign(result.y) * (Mathf.Log(fall - MAX_FALL_SPEED + 1) * 2.5f + MAX_FALL_SPEED);
        }
        return result;
    }

    /// <summary>
    /// Casts from the current position along the same averaged, capped velocity and length that the
    /// next FixedUpdate will move by, so hits are reported one step ahead of the move.
    /// </summary>
    private void simulateCollisionInNextStep()
    {
        Vector3 velocity2 = nextUpdateVelocity(velocity, updateModifier, straight);
        Vector3 velocity3 = transformVelocity((velocity + velocity2) * 0.5f);
        castCollisions("ProjectileSpehereCastUpdate", transform.position, velocity3.normalized, velocity3.magnitude * updateRate(updateModifier));
    }

    /// <summary>
    /// Looks two steps ahead: origin is where the next step ends, and the cast covers the step
    /// after it. It returns impactTime -1 when nothing is found.
    /// </summary>
    public GateImpact futureGateImpactDeltaTime()
    {
        float localTime = Time.fixedTime - startTime;

        GateImpact impact = new GateImpact
        {
            impactTime = -1
        };

        if (destroyed)
        {
            return impact;
        }

        Vector3 velocity2 = nextUpdateVelocity(velocity, updateModifier, straight);
        Vector3 velocity3 = nextUpdateVelocity(velocity2, updateModifier, straight);
        Vector3 velocity2_ = (velocity + velocity2) * 0.5f;
        Vector3 velocity3_ = (velocity2 + velocity3) * 0.5f;

        Vector3 velocity2t = transformVelocity(velocity2_);
        Vector3 velocity3t = transformVelocity(velocity3_);

        Vector3 origin = transform.position + velocity2t * updateRate(updateModifier);

        Vector3 dir = velocity3t.normalized;
        float dist = velocity3t.magnitude * updateRate(updateModifier);

        int hitCount = Physics.SphereCastNonAlloc(
            origin: origin,
            radius: this.sphereCollider.radius,
            direction: dir,
            results: sharedHits,
            maxDistance: dist);

        int futureProjectileHits = 0;

        for (int i = 0; i < hitCount; ++i)
        {
            RaycastHit hit = sharedHits[i];

            // Hits on the projectile itself are skipped, and so are hits on the owner during the
            // first 0.15 s, so a shot does not hit its shooter.
            if (hit.collider.gameObject == this.gameObject ||
                (hit.collider.gameObject == this.owner && localTime < 0.15f))
            {
                continue;
            }

            // A sphere cast that starts already overlapping a collider reports point zero and
            // distance zero; the cast's midpoint stands in, with a normal pointing toward the
            // collider's center.
            if (hit.point == Vector3.zero && hit.distance == 0)
            {
                Vector3 position = origin + dir * dist * 0.5f;
                Vector3 normal = (hit.collider.transform.position - position).normalized;

                sharedProjectileHits[futureProjectileHits].position = position;
                sharedProjectileHits[futureProjectileHits].normal = normal;
                sharedProjectileHits[futureProjectileHits].distance =
                    sharedProjectileHits[futureProjectileHits].distanceToProjectile =
                        Vector3.Distance(position, origin);
            }
            else
            {
                sharedProjectileHits[futureProjectileHits].position = hit.point;
                sharedProjectileHits[futureProjectileHits].normal = hit.normal;
                sharedProjectileHits[futureProjectileHits].distanceToProjectile =
                    Vector3.Distance(hit.point, origin);
                sharedProjectileHits[futureProjectileHits].distance = hit.distance;
            }

            sharedProjectileHits[futureProjectileHits].gameObject = this.gameObject;
            sharedProjectileHits[futureProjectileHits].other = hit.collider.gameObject;

            ++futureProjectileHits;
        }

        // Sorting orders hits nearest first by straight-line distance from origin.
        System.Array.Sort(
            array: sharedProjectileHits,
            index: 0,
            length: futureProjectileHits,
            comparer: projectileHitComparer);

        for (int i = 0; i < futureProjectileHits; ++i)
        {
            ProjectileHit hit = sharedProjectileHits[i];

            if (hit.other == null)
            {
                continue;
            }

            CollisionRule rule = hit.other.GetComponent<CollisionRule>();
            if (rule == null || !rule.isExit)
            {
                continue;
            }

            // Fraction of the cast times one fixed step, measured from origin. For example,
            // distance 0.5 on a cast of 2 gives 0.25 * 0.02 = 0.005 s. Later, farther exit hits
            // overwrite earlier ones.
            impact.impactTime = hit.distance / dist * Time.fixedDeltaTime;
            impact.gate = hit.other;
        }

        return impact;
    }

    private void FixedUpdate()
    {
        float localTime = Time.fixedTime - startTime;

        if (platform)
        {
            // NOTE: If the projectile is a platform, the player has to have the correct world velocity when catching with a projectile
            previousLocalToWorldMatrix = transform.localToWorldMatrix;
        }

        // Moving by the average of the old and new velocity gives a trapezoid step. Because
        // generatePath uses the same step, its preview matches the flight.
        Vector3 velocity2 = nextUpdateVelocity(velocity, updateModifier, straight);
        Vector3 velocity3 = (velocity + velocity2) * 0.5f;

        velocity = velocity2;

        // A projectile attached to a dart parent stops moving but keeps recording path points.
        if (dartParent)
        {
            velocity = Vector3.zero;
            velocity3 = Vector3.zero;
        }

        // NOTE: Max projectile movement speed for playability reasons
        velocity3 = transformVelocity(velocity3);

        // For example, a capped velocity of (10, -5, 0) at rate 0.04 moves the projectile by (0.4,
        // -0.2, 0).
        transform.position += velocity3 * updateRate(updateModifier);

        // kill only schedules Destroy, so the rest of this step still runs.
        if (!addPathPoint(Time.fixedTime, transform.position, false))
        {
            kill();
        }

        simulateCollisionInNextStep();

        // NOTE: Spawn initial trail particle if needed,
        // happens after first physics step, hence here
        if (!initialTrailParticleSpawned && localTime > initialTrailParticleSpawnTime)
        {
            trailParticles = Instantiate(trailParticlesPrefab, transform.position, Quaternion.identity);
            trailParticles.transform.parent = Game.transientLevelContainer.transform;
            initialTrailParticleSpawned = true;
        }

        // Records the stepped transform that Update interpolates between.
        TransformInterpolation.addFixedUpdate(viewInterpolation, transform);
    }

    bool rocketSoundPlayed = false;

    private void Update()
    {
        // The physics transform moves only in fixed steps; the view is placed between them.
        view.transform.position = TransformInterpolation.interpolatePosition(viewInterpolation);

        // Non-straight projectiles face the camera; straight ones point along their capped
        // velocity.
        if (!straight)
        {
            view.transform.LookAt(Camera.main.transform.position);
        }
        else
        {
            transform.rotation = Quaternion.LookRotation(transformVelocity(velocity));
            view.transform.rotation = Quaternion.LookRotation(transformVelocity(velocity));
        }

        if (trailParticles)
        {
            trailParticles.transform.position = view.transform.position;
        }

        bool shouldBeVisible = Time.unscaledTime - startTimeUnscaled > 0.02f;

        view.SetActive(shouldBeVisible);

        if (straight)
        {
            // Enabling the child box collider only after 0.2 s keeps it from acting at the muzzle;
            // castCollisions also ignores a straight projectile's own children.
            BoxCollider box = this.GetComponentInChildren<BoxCollider>();

            if (!box.enabled && Time.fixedTime - startTime > 0.2)
            {
                box.enabled = true;
            }

            // Roll in degrees grows at 400 per second, or 1000 after a hit.
            view.transform.GetChild(0).transform.localRotation = Quaternion.Euler(0, 0, Time.time * (hits > 0 ? 1000 : 400));
        }

        if (rocket != null && !rocketSoundPlayed && Time.unscaledTime - startTimeUnscaled > 0.05f)
        {
            // NOTE: We have to fire this on Update as if it were triggered from FixedUpdate, it would be layered
            // with triggered kill() calls would could cause it to be played multiple times
            AudioManager.play2DSound(AudioManager.sounds2D.rocketLaunch, false);
            rocketSoundPlayed = true;
        }
    }

    private void castCollisions(string DEBUG_ORIGIN, Vector3 origin, Vector3 direction, float distance)
    {
        float localTime = Time.fixedTime - startTime;
        int hitCount = Physics.SphereCastNonAlloc(
            origin: origin,
            radius: this.sphereCollider.radius,
            direction: direction,
            results: sharedHits,
            maxDistance: distance);

        int futureProjectileHits = 0;

        for (int i = 0; i < hitCount; ++i)
        {
            RaycastHit hit = sharedHits[i];
            // Skips the projectile itself, a straight projectile's direct children, and the owner
            // during the first 0.15 s.
            if (hit.collider.gameObject == this.gameObject ||
                (straight && hit.collider.gameObject.transform.parent == this.gameObject.transform) ||
                (hit.collider.gameObject == this.owner && localTime < 0.15f))
            {
                continue;
            }

            if (hit.point == Vector3.zero && hit.distance == 0)
            {
                Vector3 position = origin + direction * distance * 0.5f;
                Vector3 normal = (hit.collider.transform.position - position).normalized;

                sharedProjectileHits[futureProjectileHits].position = position;
                sharedProjectileHits[futureProjectileHits].normal = normal;
                sharedProjectileHits[futureProjectileHits].distance =
                    sharedProjectileHits[futureProjectileHits].distanceToProjectile =
                        Vector3.Distance(position, origin);
            }
            else
            {
                sharedProjectileHits[futureProjectileHits].position = hit.point;
                sharedProjectileHits[futureProjectileHits].normal = hit.normal;
                sharedProjectileHits[futureProjectileHits].distanceToProjectile =
                    Vector3.Distance(hit.point, origin);
                sharedProjectileHits[futureProjectileHits].distance = hit.distance;
            }

            sharedProjectileHits[futureProjectileHits].gameObject = this.gameObject;
            sharedProjectileHits[futureProjectileHits].other = hit.collider.gameObject;

            ++futureProjectileHits;
        }

        System.Array.Sort(
            array: sharedProjectileHits,
            index: 0,
            length: futureProjectileHits,
            comparer: projectileHitComparer);

        for (int i = 0; i < futureProjectileHits; ++i)
        {
            ProjectileHit hit = sharedProjectileHits[i];

            // Each hit is reported nearest first; the projectile is the source.
            CollisionRule.reportCollision(
                DEBUG: DEBUG_ORIGIN + "Sphere",
                source: hit.gameObject,
                other: hit.other,
                location: hit.position,
                normal: hit.normal,
                type: CollisionRule.TYPE_COLLISION,
                allowSelfCollision: false);
        }
    }

    /// <summary>
    /// Instantiate runs Awake at once, so sphereCollider is set before the two casts. The first
    /// cast covers the gap from the player to the muzzle; the second covers the first step.
    /// </summary>
    public static Projectile shoot(GameObject owner, GameObject projectilePrefab, Vector3 projectileOrigin, Vector3 playerPosition, Vector3 velocity)
    {
        GameObject bullet = Instantiate(projectilePrefab, projectileOrigin, Quaternion.identity);
        bullet.transform.parent = Game.transientLevelContainer.transform;
        Projectile projectile = bullet.GetComponent<Projectile>();
        projectile.owner = owner;
        projectile.velocity = velocity;

        Vector3 direction = projectileOrigin - playerPosition;
        projectile.castCollisions("ProjectileSpehereCastInitialShoot", playerPosition, direction.normalized, direction.magnitude);
        projectile.simulateCollisionInNextStep();

        return projectile;
    }

    /// <summary>
    /// Predicts up to 100 steps spaced one fixed step apart, casting a sphere of radius 0.238
    /// between consecutive points. Casts begin once two points exist. The owner and trigger
    /// colliders are ignored, except triggers on powerups. It returns true at the first segment
    /// with a hit and moves the last point to hitLocation.
    /// </summary>
    public static bool generatePath(ProjectilePath path, Vector3 projectileOrigin, Vector3 velocity, float updateModifier, GameObject owner, bool straight, out Vector3 hitLocation, out Vector3 hitNormal)
    {
        hitLocation = Vector3.zero;
        hitNormal = Vector3.up;

        path.count = 0;
        float timeStamp = Time.time;
        Vector3 position = projectileOrigin;

        for (int i = 0; i < 100; i++)
        {
            Vector3 velocity2 = Projectile.nextUpdateVelocity(velocity, updateModifier, straight);
            Vector3 velocity3 = (velocity + velocity2) * 0.5f;
            velocity = velocity2;

            Vector3 velocity3t = transformVelocity(velocity3);

            position += velocity3t * updateRate(updateModifier);

            path.points[path.count].timeStamp = timeStamp + i * Time.fixedDeltaTime;
            path.points[path.count].position = position;
            path.points[path.count].split = false;
            path.count++;

            if (path.count > 1)
            {
                Vector3 start = path.points[path.count-2].position;
                Vector3 direction = position - start;
                float distance = direction.magnitude;
                Vector3 directionNormalized = direction / distance;

                // NOTE: The projectile sphere cast radius here does not take the possible scaling into consideration
                int hitCount = Physics.SphereCastNonAlloc(
                    origin: start,
                    radius: 0.238f,
                    direction: directionNormalized,
                    results: sharedHits,
                    maxDistance: distance);

                float sqrClosestHitDistance = -1;

                for (int j = 0; j < hitCount; j++)
                {
                    RaycastHit hit = sharedHits[j];
                    if (hit.collider.gameObject == owner)
                    {
                        continue;
                    }

                    // Powerup triggers count as hits so the preview can end on a pickup.
                    if (hit.collider.isTrigger && hit.collider.gameObject.GetComponent<Powerup>() == null)
                    {
                        continue;
                    }

                    Vector3 hitPosition = hit.point;
                    Vector3 hitNormalOfCollider = hit.normal;

                    if (hit.point == Vector3.zero && hit.distance == 0)
                    {
                        hitPosition = path.points[path.count-1].position;
                        hitNormalOfCollider = Vector3.up;
                    }

                    float sqrDistance = (start - hitPosition).sqrMagnitude;

                    if (sqrClosestHitDistance < 0 || sqrDistance < sqrClosestHitDistance)
                    {
                        // The contact point is moved out along the normal by half the radius,
                        // 0.119, so the marker sits just off the surface.
                        hitLocation = hitPosition + hitNormalOfCollider * 0.238f * 0.5f;
                        hitNormal = hitNormalOfCollider;
                        sqrClosestHitDistance = sqrDistance;
                    }
                }

                if (sqrClosestHitDistance > 0)
                {
                    path.points[path.count - 1].position = hitLocation;
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Given a location, it adds a last path point so the trail ends at the impact, and it moves
    /// the transform there. Decals need both location and normal; the main decal lasts 1 s during
    /// replay playback and 100 s otherwise.
    /// </summary>
    public void kill(Vector3? location = null, Vector3? normal = null)
    {
        if (blastRadius != null)
        {
            blastRadius.GetComponent<Blast>().start();
            // Unparenting the blast keeps it alive when Destroy removes this object and its
            // children.
            blastRadius.transform.parent = null;
        }

        if (location.HasValue)
        {
            addPathPoint(Time.time, location.Value);
            transform.position = location.Value;
        }

        if (!DebugHud.decalsDisabled && location.HasValue && normal.HasValue)
        {
            if (decalMaterial)
            {
                GeometryDecal.spawnDecal(location.Value, Quaternion.LookRotation(normal.Value), Vector3.one, decalMaterial, Game.transientLevelContainer.transform)
                    .AddComponent<DelayedDestroy>().lifetime = Replay.playing ? 1 : 100;
            }

            if (decalMaterialGlow)
            {
                // The glow decal has a random roll, is drawn at 0.65 scale, and lasts 1 s with a
                // 0.7 fade-out.
                DelayedDestroy decalGlowController = GeometryDecal.spawnDecal(location.Value, Quaternion.LookRotation(normal.Value) * Quaternion.Euler(0, 0, Random.value * 360), Vector3.one * 0.65f, decalMaterialGlow, Game.transientLevelContainer.transform)
                        .AddComponent<DelayedDestroy>();

                decalGlowController.lifetime = 1;
                decalGlowController.fadeOut = 0.7f;
            }
        }

        if (explosion && location.HasValue)
        {
            GameObject explosionInstance = Instantiate(explosion, location.Value, Quaternion.identity);
            explosionInstance.transform.parent = Game.transientLevelContainer.transform;
            explosionInstance.AddComponent<DelayedDestroy>().lifetime = 1.5f;
        }

        if (trail)
        {
            trail.GetComponent<ProjectileTrail>().kill();
        }

        if (trailParticles)
        {
            var trailEmission = trailParticles.GetComponent<ParticleSystem>().emission;
            trailEmission.enabled = false;
        }

        Destroy(gameObject);
    }

    public void RestartLevelCallback()
    {
        if (!inited)
        {
            // NOTE: RestartLevelCallback() is called before Start(), so
            // potentially kill() calls would fail, exiting
            return;
        }

        // A restart removes live projectiles, finishes their trails and stops their particles.
        kill();
    }

    public struct GateImpact
    {
        public GameObject gate;
        public float impactTime;
    }

    /// <summary>
    /// distance is along the cast, and distanceToProjectile is the straight line from the cast
    /// origin; the sort uses only the latter.
    /// </summary>
    struct ProjectileHit
    {
        public float distanceToProjectile;
        public float distance;
        public Vector3 position;
        public Vector3 normal;
        public GameObject gameObject;
        public GameObject other;
    }
    /// <summary>
    /// Shared by every instance; the loops that fill it rely on each cast returning at most 1024
    /// hits, the size of sharedHits.
    /// </summary>
    static ProjectileHit[] sharedProjectileHits = new ProjectileHit[1024];

    class ProjectileHitComparer : IComparer<ProjectileHit>
    {
        public int Compare(ProjectileHit a, ProjectileHit b)
        {
            return a.distanceToProjectile.CompareTo(b.distanceToProjectile);
        }
    }

    private static ProjectileHitComparer projectileHitComparer = new ProjectileHitComparer();
}
