/*
 * A scene tree node that draws itself with OpenGL ES 2.0 and then its children. Transforms are
 * composed down the tree and opacity is multiplied down it. A stencil mask setting lets one node
 * mark an area and others draw only inside or only outside it. GetValues and SetValues expose the
 * animatable values by AnimateAccessor number, as up to three floats.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Opengl;
using OpenTK;
using OpenTK.Graphics;

namespace Evvitec.Video
{
	/// <summary>
	/// A node of the scene: its transform (position, rotation in degrees, scale) applies to its children.
	/// A node with a mesh and a shader draws itself.
	/// </summary>
	public class SceneGraphObject
	{
		/// <summary>
		/// The nearest layer of the scene: at this depth the frame is one unit high.
		/// </summary>
		public const float MAX_Z = -1.2071068f;

		/// <summary>
		/// Vector3 is a struct, so single components cannot be assigned through these properties.
		/// SetValues builds a new vector for each one-axis change.
		/// </summary>
		public Vector3 Position { get; set; } = Vector3.Zero;
		public Vector3 Rotation { get; set; } = Vector3.Zero;
		public Vector3 Scale { get; set; } = Vector3.One;
		public List<SceneGraphObject> Children { get; private set; } = new List<SceneGraphObject>();

		public Mesh mesh;
		public Shader shader;
		public Texture texture;
		public Color4 color = new Color4(1f, 1f, 1f, 1f);
		public float opacity = 1f;
		/// <summary>
		/// A float so that tweens can drive it. At 0 or below, Render skips this node and its whole
		/// subtree.
		/// </summary>
		public float enabled = 1f;
		public float smooth;
		public float morph;
		/// <summary>
		/// Mask.Write marks the stencil where this node draws. Mask.Use limits drawing to the
		/// marked area, and any other non-None value limits it to outside that area.
		/// </summary>
		public Mask mMask = Mask.None;

		public void Add(SceneGraphObject child)
		{
			Children.Add(child);
		}

		public void Move(Vector3 offset)
		{
			Position += offset;
		}

		/// <summary>
		/// A copy with its own mesh and copies of the children.
		/// </summary>
		public SceneGraphObject Clone()
		{
			// MemberwiseClone shares the shader and texture with the original. The mesh and the
			// children are cloned, so moving the copy's parts leaves the original alone.
			var copy = (SceneGraphObject)MemberwiseClone();
			copy.mesh = mesh?.Clone();
			copy.Children = Children.Select(c => c.Clone()).ToList();
			return copy;
		}

		public void Render(Matrix4 projection)
		{
			Render(projection, Matrix4.Identity, 1f);
		}

		void Render(Matrix4 projection, Matrix4 parentMatrix, float parentOpacity)
		{
			if (enabled <= 0f)
				return;

			// OpenTK matrices multiply row vectors, so a corner is scaled first, then rotated
			// about X, Y and Z, then translated, then given the parent's transform. For example, a
			// child at (1,0,0) under a parent with scale 2 ends up at (2,0,0).
			Matrix4 world = Matrix4.CreateScale(Scale)
				* Matrix4.CreateRotationX(MathHelper.DegreesToRadians(Rotation.X))
				* Matrix4.CreateRotationY(MathHelper.DegreesToRadians(Rotation.Y))
				* Matrix4.CreateRotationZ(MathHelper.DegreesToRadians(Rotation.Z))
				* Matrix4.CreateTranslation(Position)
				* parentMatrix;
			// Opacity multiplies down the tree. A parent at 0.5 with a child at 0.5 draws the
			// child at 0.25.
			float alpha = parentOpacity * opacity;

			// A node without mesh or shader is only a group, but its children still render. At
			// zero alpha the children get zero too and draw nothing.
			if (mesh != null && shader != null && alpha > 0f)
			{
				SetMask();
				// The color's alpha is scaled by the inherited opacity, and the mesh's positions
				// are blended by morph.
				shader.Draw(world * projection, new Color4(color.R, color.G, color.B, color.A * alpha), smooth, texture, mesh.GetPositions(morph), mesh.GetUVs());
				// Turns the stencil test off after each masked draw, so the next node draws
				// unmasked unless it sets its own mask.
				if (mMask != Mask.None)
					GLES20.GlDisable(GLES20.GlStencilTest);
			}

			for (int i = 0; i < Children.Count; i++)
				Children[i].Render(projection, world, alpha);
		}

		void SetMask()
		{
			if (mMask == Mask.None)
				return;

			GLES20.GlEnable(GLES20.GlStencilTest);
			if (mMask == Mask.Write)
			{
				// The test always passes and writes 1 wherever this node's fragments land.
				GLES20.GlStencilFunc(GLES20.GlAlways, 1, 0xFF);
				GLES20.GlStencilOp(GLES20.GlKeep, GLES20.GlKeep, GLES20.GlReplace);
			}
			else
			{
				// Keeps the stencil unchanged, and passes only where it is 1 (Use) or not 1
				// (otherwise).
				GLES20.GlStencilFunc(mMask == Mask.Use ? GLES20.GlEqual : GLES20.GlNotequal, 1, 0xFF);
				GLES20.GlStencilOp(GLES20.GlKeep, GLES20.GlKeep, GLES20.GlKeep);
			}
		}

		#region Tween accessor

		/// <summary>
		/// The most values a single accessor exchanges, so every array passed in must hold at least
		/// 3 floats.
		/// </summary>
		internal const int MaxTweenValues = 3;

		/// <summary>
		/// Reads the values of the AnimateAccessor type into returnValues; returns how many.
		/// </summary>
		internal int GetValues(int tweenType, float[] returnValues)
		{
			// Numbers outside AnimateAccessor return 0 values. COLOR reads only R, G and B.
			switch ((AnimateAccessor)tweenType)
			{
				case AnimateAccessor.OPACITY:		returnValues[0] = opacity; return 1;
				case AnimateAccessor.ENABLED:		returnValues[0] = enabled; return 1;
				case AnimateAccessor.MORPH:			returnValues[0] = morph; return 1;
				case AnimateAccessor.SCALE_X:		returnValues[0] = Scale.X; return 1;
				case AnimateAccessor.SCALE_Y:		returnValues[0] = Scale.Y; return 1;
				case AnimateAccessor.SCALE_Z:		returnValues[0] = Scale.Z; return 1;
				case AnimateAccessor.POSITION_X:	returnValues[0] = Position.X; return 1;
				case AnimateAccessor.POSITION_Y:	returnValues[0] = Position.Y; return 1;
				case AnimateAccessor.POSITION_Z:	returnValues[0] = Position.Z; return 1;
				case AnimateAccessor.ROTATION_X:	returnValues[0] = Rotation.X; return 1;
				case AnimateAccessor.ROTATION_Y:	returnValues[0] = Rotation.Y; return 1;
				case AnimateAccessor.ROTATION_Z:	returnValues[0] = Rotation.Z; return 1;
				case AnimateAccessor.SCALE_XYZ:		return Read(Scale, returnValues);
				case AnimateAccessor.POSITION_XYZ:	return Read(Position, returnValues);
				case AnimateAccessor.ROTATION_XYZ:	return Read(Rotation, returnValues);
				case AnimateAccessor.COLOR:			return Read(new Vector3(color.R, color.G, color.B), returnValues);
				default:							return 0;
			}
		}

		internal void SetValues(int tweenType, float[] newValues)
		{
			switch ((AnimateAccessor)tweenType)
			{
				case AnimateAccessor.OPACITY:		opacity = newValues[0]; break;
				case AnimateAccessor.ENABLED:		enabled = newValues[0]; break;
				case AnimateAccessor.MORPH:			morph = newValues[0]; break;
				case AnimateAccessor.SCALE_X:		Scale = new Vector3(newValues[0], Scale.Y, Scale.Z); break;
				case AnimateAccessor.SCALE_Y:		Scale = new Vector3(Scale.X, newValues[0], Scale.Z); break;
				case AnimateAccessor.SCALE_Z:		Scale = new Vector3(Scale.X, Scale.Y, newValues[0]); break;
				case AnimateAccessor.POSITION_X:	Position = new Vector3(newValues[0], Position.Y, Position.Z); break;
				case AnimateAccessor.POSITION_Y:	Position = new Vector3(Position.X, newValues[0], Position.Z); break;
				case AnimateAccessor.POSITION_Z:	Position = new Vector3(Position.X, Position.Y, newValues[0]); break;
				case AnimateAccessor.ROTATION_X:	Rotation = new Vector3(newValues[0], Rotation.Y, Rotation.Z); break;
				case AnimateAccessor.ROTATION_Y:	Rotation = new Vector3(Rotation.X, newValues[0], Rotation.Z); break;
				case AnimateAccessor.ROTATION_Z:	Rotation = new Vector3(Rotation.X, Rotation.Y, newValues[0]); break;
				case AnimateAccessor.SCALE_XYZ:		Scale = new Vector3(newValues[0], newValues[1], newValues[2]); break;
				case AnimateAccessor.POSITION_XYZ:	Position = new Vector3(newValues[0], newValues[1], newValues[2]); break;
				case AnimateAccessor.ROTATION_XYZ:	Rotation = new Vector3(newValues[0], newValues[1], newValues[2]); break;
				// Only R, G and B are tweened, and the existing alpha is kept.
				case AnimateAccessor.COLOR:			color = new Color4(newValues[0], newValues[1], newValues[2], color.A); break;
			}
		}

		/// <summary>
		/// Writes the three components in X, Y, Z order, the same order SetValues reads them back.
		/// </summary>
		static int Read(Vector3 value, float[] returnValues)
		{
			returnValues[0] = value.X;
			returnValues[1] = value.Y;
			returnValues[2] = value.Z;
			return 3;
		}

		#endregion
	}
}
