/*
 * Shared static helpers for the game: sound playback from a settable folder prefix, millisecond
 * wall-clock timing and minute:second formatting, random picks, dice and ranges, distance and
 * angle maths, and easing curves. Every random helper draws from one shared Random instance
 * through the inclusive Random(max) wrapper. Roll instead cycles through a fixed table of die
 * faces, starting at an offset chosen once when the class is first used.
 */
using System;
using System.Collections.Generic;

using System.Linq;


namespace Defiance
{		
	public static class Sound
	{
		/// <summary>
		/// The file name is appended to this prefix by plain concatenation, so a folder prefix
		/// needs its own trailing separator.
		/// </summary>
		public static string path = "";

		public static void Play(string s)
		{
			System.Media.SoundPlayer player = new System.Media.SoundPlayer (path + s);
			player.Play();
		}
	}
	


	
	public static class utility
	{
		public static int FrameRate = 60;
		static int id = 0;
		/// <summary>
		/// Increments a shared counter before returning it, so the first id handed out is 1.
		/// </summary>
		public static int NextId() {id++;return id;}
		
		/// <summary>
		/// Milliseconds per frame, for example 1000 / 60 ≈ 16.67 at the default rate.
		/// </summary>
		public static float TimePerFrame() {return 1000.0f / utility.FrameRate;}
		
		static Random random = new Random();
		
		static int randomId = 0;
		static int [] dice = {2,1,6,2,3,5,2,4,6,4,1,1,5,4,6,3,6,4,4,6,1,1,5,5,4,6,1,6,1,1,3,4,5,3,1,2,3,3,6,1,3,5,6,3,3,1,1,3,3,1};
		
		static utility()
		{
			// Picks a random starting index, so the fixed Roll sequence begins at a different
			// place each run.
			randomId = Random(dice.Length);
		}

		public static int TimePassed(long start)
		{
			// Convert.ToInt32 throws OverflowException once the elapsed milliseconds no longer fit
			// in an int.
			return Convert.ToInt32(Now()-start);
		}
		
		public static long Now()
		{
			// Ticks count from the start of year 1 UTC, so the result is an absolute millisecond
			// count that is only useful as a difference.
			return (long)new TimeSpan(DateTime.UtcNow.Ticks).TotalMilliseconds;
		}
		
		public static string TimeToString(long time)
		{
			string s;
			// Fractional seconds are truncated. For example, 125900 ms gives t = 125, m = 2 and t
			// = 5, which is formatted as "2:05".
			int t = (int)(time/1000);
			int m = t/60;
			
			t = t - (m*60);
			
			if(t<10)
				s = string.Format("{0}:0{1}",m ,t);
			else
				s = string.Format("{0}:{1}",m ,t);
			
			return s;
		}
		
		public static int Choose(int a, int b)
		{
			// Random(1) returns 0 or 1 because its upper bound is inclusive, so the fallback
			// return is never reached.
			switch (Random(1))
			{
				case 0: return a;
				case 1: return b;
			}
			return -1; 
		}
		public static string Choose(string a, string b)
		{
			switch (Random(1))
			{
				case 0: return a;
				case 1: return b;
			}
			return ""; 
		}
		public static int Choose(int a, int b, int c)
		{
			switch (Random(2))
			{
				case 0: return a;
				case 1: return b;
				case 2: return c;
			}
			return -1; 
		}
		
		public static float Choose(float a, float b, float c)
		{
			switch (Random(2))
			{
				case 0: return a;
				case 1: return b;
				case 2: return c;
			}
			return -1.0f; 
		}
		public static string Choose(string a, string b, string c)
		{
			switch (Random(2))
			{
				case 0: return a;
				case 1: return b;
				case 2: return c;
			}
			return ""; 
		}
		public static int Choose(int a, int b, int c, int d, int e, int f, int g, int h, int i, int j)
		{
			// Random(9) yields 0 to 9, which covers all ten arguments.
			switch (Random(9))
			{
				case 0: return a;
				case 1: return b;
				case 2: return c;
				case 3: return d;
				case 4: return e;
				case 5: return f;
				case 6: return g;
				case 7: return h;
				case 8: return i;
				case 9: return j;
			}
			return -1; 
		}
		
		public static int Roll()
		{
			// The index advances before the read and wraps to 0 at the end, so the table repeats
			// endlessly.
			randomId ++;
			if(randomId>=dice.Length)
				randomId = 0;
			return dice[randomId];
		}
		
		public static int Random(int max)
		{
			// Adds 1 because Random.Next's bound is exclusive. This makes max inclusive, so
			// Random(5) can return 5.
			return random.Next (max+1);
		}

		public static int RandomRange(int min, int max)
		{
			return  random.Next(min, max+1);
		}

		public static int D6()
		{
			return  RandomRange(1, 6);
		}
		
		public static int D6x2()
		{
			return D6() + D6();
		}
		
		public static int RandomRange(int min, int max, int increment)
		{
			// For example, min 10, max 25 and increment 5 give range 3, so the results are 10, 15,
			// 20 or 25. Any remainder above the last step is never produced.
			int range = (max-min)/increment;
			int result = min +(RandomRange(0,range)*increment);
			return result;
		}
		
		public static float RandomRangePrecision(float min, float max, int precision = 1000)
		{
			// The float bounds are scaled to integers and truncated. For example, 0.5 to 1.5 at
			// precision 1000 draws from 500 to 1500, then divides back down.
			int minInt = (int) (min*precision);
			int maxInt = (int) (max*precision);
			int resultInt = RandomRange (minInt, maxInt);
			float result = resultInt / (float)precision;
			return  result;
		}
		
		public static float RandomPercent(int min, int max, int increment)
		{ 
			int range = (max-min)/increment;
			float result = min +(RandomRange(0,range)*increment);
			return result/100.0f;
		}

		public static float RandomBinomial()
		{
			// The difference of two uniform draws lies between -1 and 1, with values near 0 most
			// likely.
			return (float)(random.NextDouble() - random.NextDouble());
		}

		public static float RollWackOfDice(float numberOfRolls, float diceMin, float diceMax)
		{
			float result = 0.0f;
			// The count and the die bounds are truncated to ints. For example, (3, 1, 6) sums
			// three rolls of 1 to 6.
			for(int i = 0; i < (int)numberOfRolls; i++)
			{
				result += RandomRange((int)diceMin, (int)diceMax);
			}
			return result;
		}
	
		public static int GetDistance(int x1, int y1, int x2, int y2)
		{
			double result =System.Math.Sqrt(((x2 -x1)*(x2-x1)) + ((y2-y1)*(y2-y1)));
			// The result is rounded to the nearest int. For example, (0,0) to (1,1) gives 1.414,
			// which becomes 1.
			return Convert.ToInt32(result);
		}
		public static float GetDistance(float x1, float y1, float x2, float y2)
		{
			double result =System.Math.Sqrt(((x2 -x1)*(x2-x1)) + ((y2-y1)*(y2-y1)));
			return (float) result;
		}
		
		public static double GetAngle(int x1, int y1, int x2, int y2)
		{
			double dx = x2-x1;
			double dy = y2-y1;
			// Returns radians in the range -π to π, measured from the positive x axis.
			double result = System.Math.Atan2(dy, dx);
			return result;
		}
		public static float GetAngle(float x1, float y1, float x2, float y2)
		{
			double dx = x2-x1;
			double dy = y2-y1;
			double result = System.Math.Atan2(dy, dx);
			return (float)result;
		}
		
		public static byte LinearInterpolate(byte a, byte b, double t)
		{
    		// The cast truncates. For example, 0 to 255 at t = 0.5 gives 127.5, which becomes 127.
    		return (byte)((1d - t) * a + t * b);
		}
		public static float LinearInterpolate(float a, float b, float t)
		{
    		return (1.0f - t) * a + t * b;
		}


		public static float EaseInOutCubic (float currentTime, float startValue, float changeInValue, float totalTime)
		{
			// Time is rescaled so that 0 to 1 is the first half of the animation. At currentTime =
			// totalTime it becomes 2, then 0, which returns startValue + changeInValue.
			if ((currentTime /= totalTime / 2) < 1)
				return changeInValue / 2 * currentTime * currentTime * currentTime + startValue;
			currentTime -= 2;
			return changeInValue / 2 * (currentTime * currentTime * currentTime + 2) + startValue;
		}
		
		public static float EaseInOutQuad (float currentTime, float startValue, float changeInValue, float totalTime)
		{
			// At the midpoint currentTime becomes 1, decrements to 0, and the result is startValue
			// + changeInValue / 2.
			if ((currentTime /= totalTime / 2) < 1)
				return changeInValue / 2 * currentTime * currentTime + startValue;
			currentTime--;
			return -changeInValue / 2 * (currentTime * (currentTime - 2) - 1) + startValue;
		}
		
		
		public static float EaseOutBounce(float currentTime, float startValue, float changeInValue, float totalTime)
		{
			float s = 7.5625f, r = 2.75f, t = 1.5f, u = 2.25f, v = 2.625f, w = 0.75f, x = 0.9375f, y = 0.984375f;
			         
			// Time is normalised to 0 to 1 and split into four parabolic segments at 1/r, 2/r and
			// 2.5/r.
			if ((currentTime/=totalTime) < (1/r)) 
			{
				return changeInValue * (s * currentTime * currentTime) + startValue;
			}
			else if (currentTime < (2/r)) 
			{
				return changeInValue * (s * (currentTime-=(t/r)) * currentTime + w) + startValue;
			} else if (currentTime < (2.5 / r)) {
				return changeInValue * (s * (currentTime-=(u/r)) * currentTime + x) + startValue;
			} else {
				return changeInValue * (s * (currentTime-=(v/r)) * currentTime + y) + startValue;
			}
		}

			public static int Highest(params int[] inputs)
		{ 
			return inputs.Max();
		}
		
		public static int Lowest(params int[] inputs)
		{ 
			return inputs.Min();
		}
		
		public static T Take<T>(this List<T> list)
		{
			// On an empty list this becomes Next(0), which returns 0, so the list[0] access throws
			// ArgumentOutOfRangeException.
			int i = Random(list.Count - 1);
			T value = list[i];
			// Removes the chosen item, so repeated calls draw without replacement.
			list.RemoveAt(i);
			return value;
		}
		
		public static void AddMany<T>(this List<T> list, T value, int times)
		{
			for(int i = 0; i < times; i++)
				list.Add(value);
		}
		
		public static T ChooseOne<T>(this List<T> list)
		{
			int i = Random(list.Count - 1);
			
			return list[i];
		}
		
		public static TValue ChooseOne<TKey, TValue>(IDictionary<TKey, TValue> dict)
		{
			// Values are copied to a list so they can be indexed. An empty dictionary throws in
			// the same way as an empty list.
			List<TValue> list =dict.Values.ToList<TValue>();
			return list[Random(list.Count-1)];
		}
		
		public static TKey ChooseOneKey<TKey, TValue>(IDictionary<TKey, TValue> dict)
		{
			List<TKey> list =dict.Keys.ToList<TKey>();
			return list[Random(list.Count-1)];
		}

	}
}
