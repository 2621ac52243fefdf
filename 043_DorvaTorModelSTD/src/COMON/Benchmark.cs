/*
 * Measures elapsed time: timing starts when the object is built, GetStan reads it without
 * stopping, and Stop halts it and returns the total.
 */
using System;
using System.Diagnostics;

namespace DorvaTor.ModelSTD.COMON
{
	public class Benchmark
	{
		private readonly Stopwatch _stoper;

		public Benchmark()
		{
			this._stoper = Stopwatch.StartNew();
		}

		public TimeSpan Stop()
		{
			_stoper.Stop();
			return _stoper.Elapsed;
		}

		public TimeSpan GetStan()
		{
			return _stoper.Elapsed;
		}

	}
}
