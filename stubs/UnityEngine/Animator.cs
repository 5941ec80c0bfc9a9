// Stand-in for the 2D engine's API (not the engine): Animator. It plays the clips of its RuntimeAnimatorController
// (see that file for the data): a trigger set on an enabled Animator of an active object is taken at the
// Animator's next step, which starts the clip of that trigger from its beginning (a clip already playing is cut
// off); as time passes the clip's events call their methods on the object's components, as animation events
// do, and at its end the Animator is idle again. Nothing else is animated (no pixels, no curves).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        private RuntimeAnimatorController m_Controller;
        private List<string> m_Triggers = new List<string>();
        private RuntimeAnimatorController.Clip m_Clip;
        private float m_Time;
        private int m_NextEvent;

        // A new controller starts from its idle state with no trigger set.
        public RuntimeAnimatorController runtimeAnimatorController
        {
            get { return m_Controller; }
            set { m_Controller = value; m_Triggers.Clear(); m_Clip = null; }
        }

        public void SetTrigger(string name)
        {
            if (enabled && gameObject.activeInHierarchy && !m_Triggers.Contains(name)) m_Triggers.Add(name);
        }

        public void ResetTrigger(string name) { m_Triggers.Remove(name); }

        internal override void EngineTick()
        {
            if (m_Controller != null)
            {
                // The first trigger set that the controller holds is taken; others stay set.
                foreach (string t in m_Triggers)
                {
                    RuntimeAnimatorController.Clip c;
                    if (!m_Controller.clips.TryGetValue(t, out c)) continue;
                    m_Triggers.Remove(t);
                    m_Clip = c; m_Time = 0f; m_NextEvent = 0;
                    break;
                }
            }
            RuntimeAnimatorController.Clip clip = m_Clip;
            if (clip == null) return;
            m_Time += Time.deltaTime;
            while (m_NextEvent < clip.events.Count && clip.events[m_NextEvent].time <= m_Time)
            {
                RuntimeAnimatorController.AnimEvent e = clip.events[m_NextEvent++];
                gameObject.SendMessage(e.method, e.arg, SendMessageOptions.DontRequireReceiver);
                // A receiver may have stopped this animation (destroyed, disabled, deactivated, new controller).
                if (this == null || m_Clip != clip || !enabled || !gameObject.activeInHierarchy) return;
            }
            if (m_Time >= clip.length) m_Clip = null;
        }
    }
}
