// Stand-in for Unity's AudioClip and AudioSource: the playing state is kept, nothing is heard.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public float length { get; internal set; }
    }

    public sealed class AudioSource : Behaviour
    {
        bool _playing;
        float _startTime;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }

        // A clip plays for its length (forever when looping); without a clip nothing plays.
        public bool isPlaying
        {
            get
            {
                if (!_playing || ReferenceEquals(clip, null)) return false;
                if (!loop && Time.time - _startTime >= clip.length) _playing = false;
                return _playing;
            }
        }

        public void Play()
        {
            _playing = !ReferenceEquals(clip, null);
            _startTime = Time.time;
        }

        public void Stop() { _playing = false; }

        internal override void CopyStateFrom(Component source, Dictionary<Object, Object> map)
        {
            base.CopyStateFrom(source, map);
            AudioSource s = (AudioSource)source;
            clip = s.clip; volume = s.volume; loop = s.loop;
        }
    }
}
