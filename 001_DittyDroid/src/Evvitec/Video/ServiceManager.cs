using CommonServiceLocator;
using Ditty.Common;

namespace Evvitec.Video
{
	/// <summary>
	/// The services and sizes the video engine works with.
	/// </summary>
	public class ServiceManager
	{
		public static ServiceManager Instance { get; } = new ServiceManager();

		/// <summary>
		/// Height of the video frame in scene units where the words are (z = -2.414213, 45 degree field of view).
		/// </summary>
		public float DittySize { get; } = 2f;

		public IOpenGLService OpenGLService
		{
			get { return ServiceLocator.Current.GetInstance<IOpenGLService>(); }
		}

		public IVideoService VideoService
		{
			get { return ServiceLocator.Current.GetInstance<IVideoService>(); }
		}

		/// <summary>
		/// Folder of the video resources (models, shaders, fonts, textures).
		/// </summary>
		internal string ResourceRoot
		{
			get { return ServiceLocator.Current.GetInstance<IVideoResourceLocatorService>().GetRoot(); }
		}
	}
}
