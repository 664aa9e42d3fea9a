/*
 * Builds the watermark shown in the lower right of the video as a single textured scene object. It
 * loads its texture from the video resource root and sets its mesh, shader, scale and a front-most
 * position in the constructor. Dispose releases the texture it loaded.
 */
using System;
using OpenTK;

namespace Evvitec.Video
{
    /// <summary>
    /// This is the logo that appears in the lower right of the video
    /// that says "DITTY" and "IT"
    /// </summary>
    public class DittyLogo : SceneGraphObject, IDisposable
    {
        private readonly Texture dittyItTexture;

        public DittyLogo(Shader _sdfShader)
        {
            // Shared factor for the logo size. It gives a final scale of about 0.1345 by 0.0679.
            const float SCALE                           = 0.25f;

            dittyItTexture                              = new Texture();
            dittyItTexture.LoadTexture(Ditty.Common.Locator.VideoResourceLocatorService.GetRoot() + "/textures/ditty_it_watermark.png");

            mesh                                        = new Mesh();
            shader                                      = _sdfShader;
            texture                                     = dittyItTexture;
            smooth                                      = 0.04f;
            enabled                                     = 1;
            opacity                                     = 1f;

            // set scale and position
            mesh.ComputeBoundingBox();
            mesh.SetPivot(Mesh.PivotPosition.CENTER_CENTER);
            Scale                                       = new Vector3(SCALE * 0.538f, SCALE * 0.2715f, 1f);
			// MAX_Z keeps the logo in front of the other scene layers.
			Position                                    = new Vector3(0.3579f, -0.431f, SceneGraphObject.MAX_Z);
        }

        public void Dispose()
        {
            if (dittyItTexture != null)
            {
                dittyItTexture.Release();
            }
        }
    }
}
