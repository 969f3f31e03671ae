// Part of the Unity engine stand-in: a navigation agent that walks straight toward its destination at
// its speed each frame (no navigation mesh is baked).
namespace UnityEngine
{
    public class NavMeshAgent : Behaviour
    {
        Vector3 m_destination;
        bool m_hasPath, m_stopped;
        Vector3 m_velocity;

        public float speed = 3.5f;
        public float acceleration = 8f;
        public float angularSpeed = 120f;
        public float stoppingDistance;
        public float radius = 0.5f;
        public float height = 2f;
        public float baseOffset;
        public bool autoRepath = true;
        public bool autoBraking = true;
        public bool updateRotation = true;
        public bool updatePosition = true;
        public int walkableMask = -1;

        public Vector3 destination
        {
            get { return m_destination; }
            set { m_destination = value; m_hasPath = true; }
        }
        public bool SetDestination(Vector3 target) { destination = target; return true; }
        public bool hasPath { get { return m_hasPath; } }
        /// <summary>
        /// Always false here. In Unity it stays true while a requested path is still being
        /// calculated.
        /// </summary>
        public bool pathPending { get { return false; } }
        public Vector3 velocity { get { return m_velocity; } }
        public float remainingDistance { get { return m_hasPath ? Vector3.Distance(transform.position, m_destination) : 0f; } }
        public Vector3 nextPosition { get { return transform.position; } }
        public void Stop() { m_stopped = true; m_velocity = Vector3.zero; }
        public void Stop(bool stopUpdates) { Stop(); }
        public void Resume() { m_stopped = false; }
        public void ResetPath() { m_hasPath = false; m_velocity = Vector3.zero; }
        public bool Warp(Vector3 newPosition) { transform.position = newPosition; m_hasPath = false; return true; }

        internal override void EngineUpdate()
        {
            if (!m_hasPath || m_stopped) return;
            Vector3 pos = transform.position;
            Vector3 d = m_destination - pos;
            if (d.magnitude <= Mathf.Max(stoppingDistance, 0.0001f)) { m_velocity = Vector3.zero; return; }
            // The agent reaches full speed on the first frame and turns at once. acceleration,
            // angularSpeed, autoBraking, radius and walkableMask have no effect here, unlike
            // Unity.
            Vector3 next = Vector3.MoveTowards(pos, m_destination, speed * Time.deltaTime);
            m_velocity = Time.deltaTime > 0f ? (next - pos) / Time.deltaTime : Vector3.zero;
            if (updatePosition) transform.position = next;
            if (updateRotation && (d.x != 0f || d.z != 0f)) transform.rotation = Quaternion.LookRotation(new Vector3(d.x, 0f, d.z));
            if (Vector3.Distance(next, m_destination) <= 0.0001f) m_velocity = Vector3.zero;
        }
    }
}
