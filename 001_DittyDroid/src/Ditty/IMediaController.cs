/*
 * Contract for muting, finish-play callbacks and reading the current play time.
 */
using System;

namespace Ditty
{
	public interface IMediaController
	{
		void ChangeMute(bool muted);

		void AddFinishPlayCallBack(EventHandler callBack);

		void RemoveFinishPlayCallBack(EventHandler callBack);

		double GetCurrentTime();
	}
}
