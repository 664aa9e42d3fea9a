/*
 * Supplies ready-to-use shape objects for animations, loading each shape or set of shapes from its
 * OBJ asset on the first request into a static template field. Every later call skips the load and
 * works from that template. Each call returns a clone of the template with the caller's shader set
 * on the clone, so one cached template serves many shaders. The single-shape methods also compute
 * the clone's bounding box and, for all except the circle segment, centre its pivot. The array
 * methods instead return a new array of clones with only the shader set.
 */
using OpenTK.Graphics;

namespace Evvitec.Video
{
	public static class ObjectShapes
	{
		/// <summary>
		/// Template objects for the single shapes; null means the asset has not been loaded yet,
		/// and each field is filled once by its own method.
		/// </summary>
		static SceneGraphObject square, circle, cross, plus, asterisk, heart, streak, circleSegment01, lowPolyCircle, starOfDavid, 
        snowflake01, snowflake02, snowflake03, snowflake04;
        /// <summary>
        /// Template sets for multi-part shapes; a null or zero-length array makes the owning method
        /// rebuild the whole set.
        /// </summary>
        private static SceneGraphObject[] valentineHeartFrames, valentineExplosion, valentineHeartFull, valentineHeartFullOutlines;
        /// <summary>
        /// Further single-shape templates, following the same null-means-unloaded rule as the
        /// fields above.
        /// </summary>
        private static SceneGraphObject valentineArrow, beerMug, beerMugOutline, clover;

        /// <summary>
        /// Loads the square mesh on the first call only, then returns a clone whose mesh has a
        /// computed bounding box and a centred pivot, drawn with the given shader.
        /// </summary>
        public static SceneGraphObject Square(Shader shader)
		{
			if (square == null)
			{
				square = new SceneGraphObject();
    			Mesh mesh = new Mesh();
    			mesh.LoadObj ("Standard/square");
    			square.mesh = mesh;
			}
			// Bounding box, pivot and shader are applied to the clone, not to the cached template.
			SceneGraphObject cpyLine = square.Clone ();
			// The bounding box is computed before SetPivot; every centred shape in this class
			// keeps this box-then-pivot order.
			cpyLine.mesh.ComputeBoundingBox ();
			cpyLine.mesh.SetPivot (Mesh.PivotPosition.CENTER_CENTER);
			cpyLine.shader = shader;
			return cpyLine;
		}

		/// <summary>
		/// Same load-once-then-clone pattern as Square, using the circle asset.
		/// </summary>
		public static SceneGraphObject Circle(Shader shader)
		{
			if (circle == null) {
				circle = new SceneGraphObject ();
				Mesh mesh = new Mesh ();
				mesh.LoadObj ("Standard/circle");
				circle.mesh = mesh;
			}
			SceneGraphObject cpyLine = circle.Clone ();
			cpyLine.mesh.ComputeBoundingBox ();
			cpyLine.mesh.SetPivot (Mesh.PivotPosition.CENTER_CENTER);
			cpyLine.shader = shader;
			return cpyLine; 
		}

		/// <summary>
		/// Same load-once-then-clone pattern, using the cross asset.
		/// </summary>
		public static SceneGraphObject Cross(Shader shader)
		{
			if (cross == null) {
				cross = new SceneGraphObject ();
				Mesh mesh = new Mesh ();
				mesh.LoadObj ("Standard/cross");
				cross.mesh = mesh;
			}
			SceneGraphObject cpyLine = cross.Clone();
			cpyLine.mesh.ComputeBoundingBox();
			cpyLine.mesh.SetPivot(Mesh.PivotPosition.CENTER_CENTER);
			cpyLine.shader = shader;
			return cpyLine; 
			
		}

		/// <summary>
		/// Same load-once-then-clone pattern, using the plus asset.
		/// </summary>
		public static SceneGraphObject Plus(Shader shader)
		{
			if (plus == null) {
				plus = new SceneGraphObject ();
				Mesh mesh = new Mesh ();
				mesh.LoadObj ("Standard/plus");
				plus.mesh = mesh;
			}
			SceneGraphObject cpyLine = plus.Clone();
			cpyLine.mesh.ComputeBoundingBox();
			cpyLine.mesh.SetPivot(Mesh.PivotPosition.CENTER_CENTER);
			cpyLine.shader = shader;
			return cpyLine; 
			                    
		}

		/// <summary>
		/// Same load-once-then-clone pattern, using the asterisk asset; AsteriskShapeAbrupt calls
		/// this with the SolidLut shader.
		/// </summary>
		public static SceneGraphObject Asterisk(Shader shader)
		{
			if (asterisk == null) {
				asterisk = new SceneGraphObject ();
				Mesh mesh = new Mesh ();
				mesh.LoadObj ("Standard/asterisk");
				asterisk.mesh = mesh;
			}
			SceneGraphObject cpyLine = asterisk.Clone();
			cpyLine.mesh.ComputeBoundingBox();
			cpyLine.mesh.SetPivot(Mesh.PivotPosition.CENTER_CENTER);
			cpyLine.shader = shader;
			return cpyLine; 
		}

		/// <summary>
		/// Same load-once-then-clone pattern, using the heart asset.
		/// </summary>
		public static SceneGraphObject Heart(Shader shader)
		{
			if (heart == null) {
				heart = new SceneGraphObject ();
				Mesh mesh = new Mesh ();
				mesh.LoadObj ("Standard/heart");
				heart.mesh = mesh;
			}
			SceneGraphObject cpyLine = heart.Clone();
			cpyLine.mesh.ComputeBoundingBox();
			cpyLine.mesh.SetPivot(Mesh.PivotPosition.CENTER_CENTER);
			cpyLine.shader = shader;
			return cpyLine; 
		}

		/// <summary>
		/// Builds its template from two meshes rather than one: both streak assets are loaded and
		/// hung on a new container Mesh as mesh1 and mesh2.
		/// </summary>
		public static SceneGraphObject Streak(Shader shader)
		{
			if (streak == null) {
				streak = new SceneGraphObject ();
				Mesh mesh = new Mesh ();
				Mesh mesh2 = new Mesh ();
				mesh.LoadObj ("Standard/streak_01");
				mesh2.LoadObj ("Standard/streak_02");
				// The container, not either loaded mesh, becomes the template's mesh, so the
				// clone's bounding box and pivot calls below go to the container.
				streak.mesh = new Mesh();
				streak.mesh.mesh1 = mesh;
				streak.mesh.mesh2 = mesh2;
			}
			SceneGraphObject cpyLine = streak.Clone();
			cpyLine.mesh.ComputeBoundingBox();
			cpyLine.mesh.SetPivot(Mesh.PivotPosition.CENTER_CENTER);
			cpyLine.shader = shader;
			return cpyLine; 
		}

		/// <summary>
		/// Loads the circle segment once and returns a clone with a computed bounding box and the
		/// given shader.
		/// </summary>
		public static SceneGraphObject CircleSegment(Shader shader)
		{
			if (circleSegment01 == null) {
				circleSegment01 = new SceneGraphObject ();
				Mesh mesh = new Mesh ();
				mesh.LoadObj ("Standard/circle_segment_01");
				circleSegment01.mesh = mesh;
			}
			SceneGraphObject cpyLine = circleSegment01.Clone();
			cpyLine.mesh.ComputeBoundingBox();
			// Unlike the other single shapes, no SetPivot call is made here, so the clone keeps
			// whatever pivot it carries from the template.
			cpyLine.shader = shader;
			return cpyLine; 
			                            
		}

		/// <summary>
		/// Same load-once-then-clone pattern, using the low-polygon circle asset.
		/// </summary>
		public static SceneGraphObject CircleLowPoly(Shader shader)
		{
		if (lowPolyCircle == null) {
				lowPolyCircle = new SceneGraphObject ();
				Mesh mesh = new Mesh ();
				mesh.LoadObj ("Standard/circle_low");
				lowPolyCircle.mesh = mesh;
			}
			SceneGraphObject cpyLine = lowPolyCircle.Clone();
			cpyLine.mesh.ComputeBoundingBox();
			cpyLine.mesh.SetPivot(Mesh.PivotPosition.CENTER_CENTER);
			cpyLine.shader = shader;
			return cpyLine; 
		}

		/// <summary>
		/// Same load-once-then-clone pattern, using an asset from the Christmas folder.
		/// </summary>
		public static SceneGraphObject StarOfDavid(Shader shader)
		{
			if (starOfDavid == null) {
				starOfDavid = new SceneGraphObject ();
				Mesh mesh = new Mesh ();
				mesh.LoadObj ("Christmas/star_of_david");
				starOfDavid.mesh = mesh;
			}
			SceneGraphObject cpyLine = starOfDavid.Clone();
			cpyLine.mesh.ComputeBoundingBox();
			cpyLine.mesh.SetPivot(Mesh.PivotPosition.CENTER_CENTER);
			cpyLine.shader = shader;
			return cpyLine;

		}

		/// <summary>
		/// Keeps four snowflake templates and returns a centred clone of one picked at random.
		/// </summary>
		public static SceneGraphObject Snowflake(Shader shader)
		{
		    // Each of the four templates is checked and loaded on its own, so all four exist
		    // before the random pick even if only some were loaded before.
		    if (snowflake01 == null)
		    {
		        snowflake01 = new SceneGraphObject();
		        Mesh mesh = new Mesh();
		        mesh.LoadObj("Christmas/snowflake01");
		        snowflake01.mesh = mesh;
		    }

		    if (snowflake02 == null)
		    {
		        snowflake02 = new SceneGraphObject();
		        Mesh mesh = new Mesh();
		        mesh.LoadObj("Christmas/snowflake02");
		        snowflake02.mesh = mesh;
		    }

		    if (snowflake03 == null)
		    {
		        snowflake03 = new SceneGraphObject();
		        Mesh mesh = new Mesh();
		        mesh.LoadObj("Christmas/snowflake03");
		        snowflake03.mesh = mesh;
		    }

		    if (snowflake04 == null)
		    {
		        snowflake04 = new SceneGraphObject();
		        Mesh mesh = new Mesh();
		        mesh.LoadObj("Christmas/snowflake04");
		        snowflake04.mesh = mesh;
		    }

		    SceneGraphObject cpyLine;
		    // The switch maps 0 to 3 onto the four templates; any other value from the random
		    // helper falls to the default branch and yields the first snowflake.
		    int num = Toolbox.RandomNumber(0, 4);

		    switch (num)
		    {
		        case 0:
		            cpyLine = snowflake01.Clone();
		            break;
		        case 1:
		            cpyLine = snowflake02.Clone();
		            break;
		        case 2:
		            cpyLine = snowflake03.Clone();
		            break;
		        case 3:
		            cpyLine = snowflake04.Clone();
		            break;
		        default:
		            cpyLine = snowflake01.Clone();
		            break;
		    }

		    cpyLine.mesh.ComputeBoundingBox();
		    cpyLine.mesh.SetPivot(Mesh.PivotPosition.CENTER_CENTER);
		    cpyLine.shader = shader;
		    return cpyLine;
		}

	    /// <summary>
	    /// Returns a new array holding a clone of each of the ten cached heart frames, each with
	    /// the given shader. Unlike the single shapes, no bounding box or pivot is set on these
	    /// clones.
	    /// </summary>
	    public static SceneGraphObject[] ValentineHeartFrames(Shader shader)
	    {
	        if (valentineHeartFrames == null || valentineHeartFrames.Length == 0)
            {
                valentineHeartFrames = new SceneGraphObject[10];

	            // Asset names come from a fixed prefix plus the index, so i = 3 loads
	            // heart_frame_03 and the set runs from heart_frame_00 to heart_frame_09.
	            for (int i = 0; i < 10; i++)
	            {
	                valentineHeartFrames[i] = new SceneGraphObject();
	                Mesh mesh = new Mesh();
	                mesh.LoadObj("ValentinesDay/HeartFrames/heart_frame_0" + i.ToString());
	                valentineHeartFrames[i].mesh = mesh;
	            }
	        }

	        // A new result array is created on each call and sized from the cached set, so the
	        // caller's array is separate from the cached array.
	        SceneGraphObject[] shapes = new SceneGraphObject[valentineHeartFrames.Length];

	        for (int i = 0; i < valentineHeartFrames.Length; i++)
	        {
	            shapes[i] = valentineHeartFrames[i].Clone();
	            shapes[i].shader = shader;
	        }

	        return shapes;
	    }

        /// <summary>
        /// Same pattern as ValentineHeartFrames with four explosion meshes, explosion_00 to
        /// explosion_03, cloned in index order with the given shader.
        /// </summary>
        public static SceneGraphObject[] ValentineFireworks(Shader shader)
        {
            if (valentineExplosion == null || valentineExplosion.Length == 0)
            {
                valentineExplosion = new SceneGraphObject[4];

                for (int i = 0; i < 4; i++)
                {
                    valentineExplosion[i] = new SceneGraphObject();
                    Mesh mesh = new Mesh();
                    mesh.LoadObj("ValentinesDay/Explosion/explosion_0" + i.ToString());
                    valentineExplosion[i].mesh = mesh;
                }
            }

            SceneGraphObject[] shapes = new SceneGraphObject[valentineExplosion.Length];

            for (int i = 0; i < valentineExplosion.Length; i++)
            {
                shapes[i] = valentineExplosion[i].Clone();
                shapes[i].shader = shader;
            }

            return shapes;
        }

	    /// <summary>
	    /// Returns clones of a three-part heart in a fixed order: index 0 holds the full heart, 1
	    /// the highlight and 2 the shadow.
	    /// </summary>
	    public static SceneGraphObject[] ValentineHeartFull(Shader shader)
	    {
	        if (valentineHeartFull == null || valentineHeartFull.Length == 0)
	        {
                valentineHeartFull = new SceneGraphObject[3];
                valentineHeartFull[0] = new SceneGraphObject();
                valentineHeartFull[1] = new SceneGraphObject();
                valentineHeartFull[2] = new SceneGraphObject();
                Mesh meshFull = new Mesh();
                Mesh meshHighlight = new Mesh();
                Mesh meshShadow = new Mesh();

                // All three meshes are loaded before being assigned, so each template gets its
                // mesh in the order full, highlight, shadow.
                meshFull.LoadObj("ValentinesDay/HeartFull/heart_full");
                meshHighlight.LoadObj("ValentinesDay/HeartFull/heart_highlight");
                meshShadow.LoadObj("ValentinesDay/HeartFull/heart_shadow");

                valentineHeartFull[0].mesh = meshFull;
                valentineHeartFull[1].mesh = meshHighlight;
                valentineHeartFull[2].mesh = meshShadow;
            }

            SceneGraphObject[] shapes = new SceneGraphObject[valentineHeartFull.Length];

	        // Cloning by index keeps the full, highlight, shadow order in the returned array.
	        for (int i = 0; i < valentineHeartFull.Length; i++)
	        {
	            shapes[i] = valentineHeartFull[i].Clone();
	            shapes[i].shader = shader;
	        }

            return shapes;
	    }

	    /// <summary>
	    /// Returns clones of three heart outlines, heart_outline_01 to heart_outline_03, at indices
	    /// 0 to 2, each with the given shader and no bounding box or pivot step.
	    /// </summary>
	    public static SceneGraphObject[] ValentineHeartFullOutlines(Shader shader)
	    {
	        if (valentineHeartFullOutlines == null || valentineHeartFullOutlines.Length == 0)
	        {
	            valentineHeartFullOutlines = new SceneGraphObject[3];
	            valentineHeartFullOutlines[0] = new SceneGraphObject();
	            valentineHeartFullOutlines[1] = new SceneGraphObject();
	            valentineHeartFullOutlines[2] = new SceneGraphObject();
	            Mesh meshOutline1 = new Mesh();
	            Mesh meshOutline2 = new Mesh();
	            Mesh meshOutline3 = new Mesh();

	            meshOutline1.LoadObj("ValentinesDay/HeartFull/heart_outline_01");
	            meshOutline2.LoadObj("ValentinesDay/HeartFull/heart_outline_02");
	            meshOutline3.LoadObj("ValentinesDay/HeartFull/heart_outline_03");

	            valentineHeartFullOutlines[0].mesh = meshOutline1;
	            valentineHeartFullOutlines[1].mesh = meshOutline2;
	            valentineHeartFullOutlines[2].mesh = meshOutline3;
	        }

	        SceneGraphObject[] shapes = new SceneGraphObject[valentineHeartFullOutlines.Length];

	        for (int i = 0; i < valentineHeartFullOutlines.Length; i++)
	        {
	            shapes[i] = valentineHeartFullOutlines[i].Clone();
	            shapes[i].shader = shader;
	        }

	        return shapes;
	    }

	    /// <summary>
	    /// Same load-once-then-clone pattern as the single shapes, using the arrow asset.
	    /// </summary>
	    public static SceneGraphObject ValentineArrow(Shader shader)
	    {
	        if (valentineArrow == null)
	        {
	            valentineArrow = new SceneGraphObject();
	            Mesh mesh = new Mesh();
	            mesh.LoadObj("ValentinesDay/Misc/cupid_arrow");
	            valentineArrow.mesh = mesh;
	        }

	        SceneGraphObject cpyLine = valentineArrow.Clone();
	        cpyLine.mesh.ComputeBoundingBox();
	        cpyLine.mesh.SetPivot(Mesh.PivotPosition.CENTER_CENTER);
	        cpyLine.shader = shader;
	        return cpyLine;
	    }

	    /// <summary>
	    /// Same load-once-then-clone pattern, using the beer mug asset.
	    /// </summary>
	    public static SceneGraphObject BeerMug(Shader shader)
	    {
	        if (beerMug == null)
	        {
	            beerMug = new SceneGraphObject();
	            Mesh mesh = new Mesh();
	            mesh.LoadObj("StPatricksDay/beer_mug");
	            beerMug.mesh = mesh;
	        }

	        SceneGraphObject cpyLine = beerMug.Clone();
	        cpyLine.mesh.ComputeBoundingBox();
	        cpyLine.mesh.SetPivot(Mesh.PivotPosition.CENTER_CENTER);
	        cpyLine.shader = shader;
	        return cpyLine;
	    }

	    /// <summary>
	    /// Same load-once-then-clone pattern, using the beer mug outline asset, with one extra
	    /// colour step below.
	    /// </summary>
	    public static SceneGraphObject BeerMugOutline(Shader shader)
	    {
	        if (beerMugOutline == null)
	        {
	            beerMugOutline = new SceneGraphObject();
	            Mesh mesh = new Mesh();
	            mesh.LoadObj("StPatricksDay/beer_mug_outline");
	            beerMugOutline.mesh = mesh;
	        }

	        SceneGraphObject cpyLine = beerMugOutline.Clone();
	        cpyLine.mesh.ComputeBoundingBox();
	        cpyLine.mesh.SetPivot(Mesh.PivotPosition.CENTER_CENTER);
	        cpyLine.shader = shader;
            // This is the only method here that also sets a colour: the clone is given opaque
            // white, with every channel at 1.
            cpyLine.color = new Color4(1.0f, 1.0f, 1.0f, 1f);
			return cpyLine;
	    }

	    /// <summary>
	    /// Same load-once-then-clone pattern, using the clover asset.
	    /// </summary>
	    public static SceneGraphObject Clover(Shader shader)
	    {
	        if (clover == null)
	        {
	            clover = new SceneGraphObject();
	            Mesh mesh = new Mesh();
	            mesh.LoadObj("StPatricksDay/clover");
	            clover.mesh = mesh;
	        }

	        SceneGraphObject cpyLine = clover.Clone();
	        cpyLine.mesh.ComputeBoundingBox();
	        cpyLine.mesh.SetPivot(Mesh.PivotPosition.CENTER_CENTER);
	        cpyLine.shader = shader;
	        return cpyLine;
	    }

	}

}
