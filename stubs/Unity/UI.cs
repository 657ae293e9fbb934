// Stand-in for Unity's UI, navigation and input events (UnityEngine.UI, UnityEngine.AI,
// UnityEngine.EventSystems). Unity cannot run here; the agent walks in a straight line.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = string.Empty;
        public Color color = new Color(1, 1, 1);
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class InputField : Behaviour
    {
        public string text = string.Empty;
    }
}

namespace UnityEngine.AI
{
    public enum ObstacleAvoidanceType
    {
        NoObstacleAvoidance,
        LowQualityObstacleAvoidance
    }

    public class NavMeshAgent : Behaviour
    {
        public float stoppingDistance;
        public float angularSpeed = 120;
        public float speed = 3.5f;
        public ObstacleAvoidanceType obstacleAvoidanceType;
        private Vector3 _destination;
        private bool hasPath;
        private bool stopped;
        private bool arrived;

        public Vector3 destination
        {
            get { return _destination; }
            set
            {
                _destination = value;
                hasPath = true;
                arrived = false;
            }
        }

        /// <summary>Distance left to the destination; 0 with none, and within the stopping distance once arrived.</summary>
        public float remainingDistance
        {
            get
            {
                float left = hasPath ? Vector3.Distance(Flat(_destination), Flat(transform.position)) : 0;
                return arrived ? System.Math.Min(left, stoppingDistance) : left;
            }
        }

        /// <summary>A straight path is ready at once.</summary>
        public bool pathPending
        {
            get { return false; }
        }

        public Vector3 velocity { get; private set; }

        public void Stop()
        {
            stopped = true;
            velocity = Vector3.zero;
        }

        internal void Move(float deltaTime)
        {
            velocity = Vector3.zero;
            if (!hasPath || stopped || remainingDistance <= stoppingDistance)
            {
                return;
            }
            float left = remainingDistance - stoppingDistance;
            float step = System.Math.Min(speed * deltaTime, left);
            arrived = step >= left;
            // Unlike Unity's agent, which follows a NavMesh path and turns at angularSpeed, this
            // moves straight across the ground plane, ignores angularSpeed and obstacle avoidance,
            // and never rotates the transform.
            Vector3 dir = Flat(_destination - transform.position).normalized;
            transform.position = transform.position + dir * step;
            velocity = dir * speed;
        }

        private static Vector3 Flat(Vector3 v)
        {
            return new Vector3(v.x, 0, v.z);
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position;
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}
