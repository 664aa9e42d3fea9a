using System;
using System.Collections.Generic;
using ObjParser.Types;
using OpenTK;

namespace Evvitec.Video
{
	/// <summary>
	/// Triangles (x, y, z per corner) with their texture coordinates. A new mesh is the unit square;
	/// LoadObj or Font.SetMesh replace it. A mesh given mesh1 and mesh2 draws their blend by the object's morph.
	/// </summary>
	public class Mesh
	{
		public enum PivotPosition
		{
			LEFT_TOP,
			LEFT_CENTER,
			CENTER_CENTER,
			CENTER_BOTTOM,
			RIGHT_CENTER,
		}

		public Mesh mesh1;
		public Mesh mesh2;
		public float width;
		public float height;

		/// <summary>
		/// How far the text of a font mesh reaches below its baseline (0 or less).
		/// </summary>
		public float DescenderAmount { get; internal set; }

		float[] positions;
		float[] uvs;
		Vector3 min;
		Vector3 max;

		public Mesh()
		{
			SetTriangles(
				new float[] { 0, 0, 0,  1, 0, 0,  1, 1, 0,  0, 0, 0,  1, 1, 0,  0, 1, 0 },
				new float[] { 0, 1,  1, 1,  1, 0,  0, 1,  1, 0,  0, 0 });
		}

		bool IsMorph
		{
			get { return mesh1 != null && mesh2 != null; }
		}

		internal void SetTriangles(float[] _positions, float[] _uvs)
		{
			positions = _positions;
			uvs = _uvs;
		}

		/// <summary>
		/// Reads models/name.obj of the video resources: its vertices, texture vertices and faces (fanned into triangles).
		/// </summary>
		public void LoadObj(string name)
		{
			string text = ServiceManager.Instance.OpenGLService.LoadASCII(ServiceManager.Instance.ResourceRoot + "/models/" + name + ".obj");

			var vertices = new List<Vertex>();
			var textureVertices = new List<TextureVertex>();
			var newPositions = new List<float>();
			var newUVs = new List<float>();

			foreach (string line in text.Split('\n'))
			{
				string[] data = line.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (data.Length == 0)
					continue;

				switch (data[0])
				{
					case "v":
						var vertex = new Vertex();
						vertex.LoadFromStringArray(data);
						vertices.Add(vertex);
						break;
					case "vt":
						var textureVertex = new TextureVertex();
						textureVertex.LoadFromStringArray(data);
						textureVertices.Add(textureVertex);
						break;
					case "f":
						var face = new Face();
						face.LoadFromStringArray(data);
						for (int i = 1; i + 1 < face.VertexIndexList.Length; i++)
						{
							foreach (int corner in new[] { 0, i, i + 1 })
							{
								Vertex v = vertices[face.VertexIndexList[corner] - 1];
								newPositions.Add(v.X);
								newPositions.Add(v.Y);
								newPositions.Add(v.Z);

								int uvIndex = face.TextureVertexIndexList[corner];
								TextureVertex vt = uvIndex > 0 ? textureVertices[uvIndex - 1] : null;
								newUVs.Add(vt != null ? vt.X : 0);
								newUVs.Add(vt != null ? 1 - vt.Y : 0);
							}
						}
						break;
				}
			}

			SetTriangles(newPositions.ToArray(), newUVs.ToArray());
		}

		public Mesh Clone()
		{
			var copy = (Mesh)MemberwiseClone();
			copy.positions = (float[])positions.Clone();
			copy.uvs = (float[])uvs.Clone();
			copy.mesh1 = mesh1?.Clone();
			copy.mesh2 = mesh2?.Clone();
			return copy;
		}

		/// <summary>
		/// Finds the box around the triangles (of both morph meshes) and sets width and height.
		/// </summary>
		public void ComputeBoundingBox()
		{
			min = new Vector3(float.MaxValue);
			max = new Vector3(float.MinValue);

			if (IsMorph)
			{
				Include(mesh1.positions);
				Include(mesh2.positions);
			}
			else
			{
				Include(positions);
			}

			if (min.X > max.X)
			{
				min = Vector3.Zero;
				max = Vector3.Zero;
			}

			width = max.X - min.X;
			height = max.Y - min.Y;
		}

		void Include(float[] points)
		{
			for (int i = 0; i + 2 < points.Length; i += 3)
			{
				var point = new Vector3(points[i], points[i + 1], points[i + 2]);
				min = Vector3.ComponentMin(min, point);
				max = Vector3.ComponentMax(max, point);
			}
		}

		/// <summary>
		/// Moves the triangles so that the named point of the bounding box is at the origin.
		/// </summary>
		public void SetPivot(PivotPosition pivot)
		{
			Vector3 center = (min + max) / 2f;
			Vector3 point;

			switch (pivot)
			{
				case PivotPosition.LEFT_TOP:		point = new Vector3(min.X, max.Y, 0); break;
				case PivotPosition.LEFT_CENTER:		point = new Vector3(min.X, center.Y, 0); break;
				case PivotPosition.CENTER_BOTTOM:	point = new Vector3(center.X, min.Y, 0); break;
				case PivotPosition.RIGHT_CENTER:	point = new Vector3(max.X, center.Y, 0); break;
				default:							point = new Vector3(center.X, center.Y, 0); break;
			}

			Translate(-point);
		}

		public void Translate(Vector3 offset)
		{
			if (IsMorph)
			{
				mesh1.Translate(offset);
				mesh2.Translate(offset);
			}

			for (int i = 0; i + 2 < positions.Length; i += 3)
			{
				positions[i] += offset.X;
				positions[i + 1] += offset.Y;
				positions[i + 2] += offset.Z;
			}

			min += offset;
			max += offset;
		}

		/// <summary>
		/// The corners to draw: for a morph mesh, mesh1 blended toward mesh2 by amount.
		/// </summary>
		internal float[] GetPositions(float amount)
		{
			if (!IsMorph)
				return positions;

			float[] from = mesh1.positions;
			float[] to = mesh2.positions;
			var blend = new float[Math.Min(from.Length, to.Length)];
			for (int i = 0; i < blend.Length; i++)
				blend[i] = from[i] + (to[i] - from[i]) * amount;
			return blend;
		}

		internal float[] GetUVs()
		{
			return IsMorph ? mesh1.uvs : uvs;
		}
	}
}
