using Com.Bumptech.Glide.Load;
using Com.Bumptech.Glide.Request.Transition;

namespace Ditty.Droid
{
    // Album art fades in when it is loaded; art that comes from the memory cache (a cell scrolled
    // back into view) shows at once.
    public class DittyDrawableCrossFadeTransition : Java.Lang.Object, ITransitionFactory
    {
        const int FadeDurationMs = 300;

        public ITransition Build(DataSource dataSource, bool isFirstResource)
        {
            if (dataSource == DataSource.MemoryCache)
            {
                return NoTransition.Get();
            }

            return new DrawableCrossFadeTransition(FadeDurationMs, true);
        }
    }
}
