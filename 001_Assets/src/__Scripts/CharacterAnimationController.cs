/*
 * Wraps a Unity Animation component so callers can play or cross-fade clips and then adjust the
 * speed of whichever clip is current. Start applies the per-clip speeds from the serialized list.
 * Each play method records the clip's name and its AnimationState, and the speed methods then
 * change that state. The forward flag tracks the playback direction, so speed steps and the clamp
 * at zero follow its sign.
 */
using UnityEngine;

public class AnimationController : MonoBehaviour
{
		public Animation animation;
		private AnimationState animationState;
		public Animations[] animations;
		[System.Serializable]
		public class Animations
		{
			public AnimationClip animationClip;
			public float speed = 1;			
		}

		private string currentAnimation;
		private Animation animationComponent;
		private bool forward = true;
		
		public void Awake()
		{
			// Needs a default clip on the Animation, since its name is what Start looks up.
			currentAnimation = animation.clip.name;	
		}
		
		void Start ()
		{
			foreach (Animations a in animations)
			{
				animationState = animation[a.animationClip.name];	
				animationState.speed = a.speed;
			}
				
			// After the loop, the state points back to the current clip, so speed calls act on
			// that clip.
			animationState = animation[currentAnimation];
						
		}
		
		public void Play(string clip)
		{
			animation.Play(clip);
			currentAnimation = clip;
			animationState = animation[clip];
		}
		
		public void Play(int animID)
		{
			AnimationClip animClip = animations[animID].animationClip;
			animation.Play(animClip.name , PlayMode.StopAll);
			currentAnimation = animClip.name;
			animationState = animation[animClip.name];
		}
		
		public void CrossFade(string clip, float fadeLength = 0.3f, PlayMode mode = PlayMode.StopSameLayer)
		{
			animation.CrossFade(clip, fadeLength, mode);
			currentAnimation = clip;
			animationState = animation[clip];			
		}
		
		public void SetSpeed(float speed)
		{
			animationState.speed = speed;	
		}
		
		public void SetMoreSpeed(float speed)
		{
			if (forward)
				animationState.speed += speed; 
			else
				animationState.speed -= speed;
		}
		
		public void SetLessSpeed(float speed)
		{
			if (forward)
			{
				animationState.speed -= speed;
				if (animationState.speed < 0.0f)
					animationState.speed = 0.0f;	
			}
			else
			{
				animationState.speed += speed;
				// Backward speed is negative, so this stops it at zero; for example, -0.5 plus 0.8
				// gives 0.3, which is clamped to 0.
				if (animationState.speed > 0.0f)
					animationState.speed = 0.0f;		
			}
		}
		
		public void StopSpeed()
		{
			animationState.speed = 0;			
		}
		
		public void Forward()
		{
			if (animationState.speed < 0.0f)
				animationState.speed *= -1.0f;
			forward = true;
		}
		
		public void Backward()
		{
			// A speed of zero also passes this check, so the direction is marked backward even
			// though the speed stays at zero.
			if (animationState.speed >= 0.0f)
			{
				animationState.speed *= -1.0f;
				forward = false;	
			}
		}
		
		public void ShowFrame(string animationName, float time)
		{
			// Poses a single frame: the clip is enabled at the given normalized time, sampled,
			// then disabled, so it holds that pose without playing on.
			animation.Stop();
			animation[animationName].normalizedTime = time;
			animation[animationName].enabled = true;
			animation.Play(animationName);
			animation.Sample();
			animation[animationName].enabled = false;			
		}				
}
