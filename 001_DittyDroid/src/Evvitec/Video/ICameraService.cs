/*
 * Camera contract. It creates the camera and starts capture into a texture id, switches between
 * front and back, controls the torch and handles size changes. It also supplies UV arrays, renders
 * into a scene object with a perspective matrix, and records to a file.
 */
using System.Drawing;
using OpenTK;

namespace Evvitec.Video
{
    public interface ICameraService
    {
        void SetUVs( bool nexus6Hack );
        void Create();
        void Start( int texID );
        void Stop();

        bool IsReady();
        bool CameraSwitchIsReady();

        bool HasTorch();
        bool IsTorchOn();

        void Torch( bool torchOn );

        void SizeChanged( Rectangle bounds );

        void SwitchCamera( bool frontFacing );

        void SetTextureObject( Texture cameraTexture );

        Vector2[] GetUVArray( bool frontFacing, bool video );

        string StartRecord( string filename );

        void RenderCamera( SceneGraphObject cameraObject, OpenTK.Matrix4 perspectiveMatrix );

        int StopRecord();

        bool IsRecording();
    }
}
