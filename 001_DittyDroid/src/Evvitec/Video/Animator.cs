using OpenTK;
using OpenTK.Graphics;
using TweenEngine;

namespace Evvitec.Video
{
    public static class Animator
    {
		public static void SetPosition(Timeline _timeline, SceneGraphObject _object, Vector3 _position)
        {
            // Do null check on arguments
            if (NullCheck(_timeline, _object, _position))
                return;

            // set position of game object
            _timeline.Push(Tween.Set(_object, (int)AnimateAccessor.POSITION_XYZ).Target(_position.X, _position.Y, _position.Z));
        }
        
        public static void PositionXYZ(Timeline _timeline, SceneGraphObject _object, Vector3 _toValue, float _duration, float _startTime, TweenEquation _ease)
        {
            // Do null check on arguments
            if (NullCheck(_timeline, _object, _toValue, _duration, _startTime, _ease))
                return;

            // set position of game object; accessor is 13
            AnimateObject(_timeline, _object, _toValue, _duration, _startTime, _ease, (int)AnimateAccessor.POSITION_XYZ);
        }

        public static void PositionX(Timeline _timeline, SceneGraphObject _object, float _toValue, float _duration, float _startTime, TweenEquation _ease)
        {
            // Do null check on arguments
            if (NullCheck(_timeline, _object, _toValue, _duration, _startTime, _ease))
                return;

            // set position of game object; accessor is 6
            AnimateObject(_timeline, _object, _toValue, _duration, _startTime, _ease, (int)AnimateAccessor.POSITION_X);
        }

        public static void PositionY(Timeline _timeline, SceneGraphObject _object, float _toValue, float _duration, float _startTime, TweenEquation _ease)
        {
            // Do null check on arguments
            if (NullCheck(_timeline, _object, _toValue, _duration, _startTime, _ease))
                return;

            // set position of game object; accessor is 7
            AnimateObject(_timeline, _object, _toValue, _duration, _startTime, _ease, (int)AnimateAccessor.POSITION_Y);
        }

        public static void PositionZ(Timeline _timeline, SceneGraphObject _object, float _toValue, float _duration, float _startTime, TweenEquation _ease)
        {
            // Do null check on arguments
            if (NullCheck(_timeline, _object, _toValue, _duration, _startTime, _ease))
                return;

            // set position of game object; accessor is 8
            AnimateObject(_timeline, _object, _toValue, _duration, _startTime, _ease, (int)AnimateAccessor.POSITION_Z);
        }
        
        public static void SetRotation(Timeline _timeline, SceneGraphObject _object, Vector3 _rotation)
        {
            // Do null check on arguments
            if (NullCheck(_timeline, _object, _rotation))
                return;

            // set rotation of game object
            _timeline.Push(Tween.Set(_object, (int)AnimateAccessor.ROTATION_XYZ).Target(_rotation.X, _rotation.Y, _rotation.Z));
        }

        public static void RotateXYZ(Timeline _timeline, SceneGraphObject _object, Vector3 _toValue, float _duration, float _startTime, TweenEquation _ease)
        {
            // Do null check on arguments
            if (NullCheck(_timeline, _object, _toValue, _duration, _startTime, _ease))
                return;

            // set rotation of game object; accessor is 14
            AnimateObject(_timeline, _object, _toValue, _duration, _startTime, _ease, (int)AnimateAccessor.ROTATION_XYZ);
        }

        public static void RotateX(Timeline _timeline, SceneGraphObject _object, float _toValue, float _duration, float _startTime, TweenEquation _ease)
        {
            // Do null check on arguments
            if (NullCheck(_timeline, _object, _toValue, _duration, _startTime, _ease))
                return;

            // set rotation of game object; accessor is 9
            AnimateObject(_timeline, _object, _toValue, _duration, _startTime, _ease, (int)AnimateAccessor.ROTATION_X);
        }

        public static void RotateY(Timeline _timeline, SceneGraphObject _object, float _toValue, float _duration, float _startTime, TweenEquation _ease)
        {
            // Do null check on arguments
            if (NullCheck(_timeline, _object, _toValue, _duration, _startTime, _ease))
                return;

            // set rotation of game object; accessor is 10
            AnimateObject(_timeline, _object, _toValue, _duration, _startTime, _ease, (int)AnimateAccessor.ROTATION_Y);
        }

        public static void RotateZ(Timeline _timeline, SceneGraphObject _object, float _toValue, float _duration, float _startTime, TweenEquation _ease)
        {
            // Do null check on arguments
            if (NullCheck(_timeline, _object, _toValue, _duration, _startTime, _ease))
                return;

            // set rotation of game object; accessor is 11
            AnimateObject(_timeline, _object, _toValue, _duration, _startTime, _ease, (int)AnimateAccessor.ROTATION_Z);
        }
        
        public static void SetScale(Timeline _timeline, SceneGraphObject _object, Vector3 _scale)
        {
            // Do null check on arguments
            if (NullCheck(_timeline, _object, _scale))
                return;

            // set scale of game object
            _timeline.Push(Tween.Set(_object, (int)AnimateAccessor.SCALE_XYZ).Target(_scale.X, _scale.Y, _scale.Z));
        }

        public static void ScaleXYZ(Timeline _timeline, SceneGraphObject _object, Vector3 _toValue, float _duration, float _startTime, TweenEquation _ease)
        {
            // Do null check on arguments
            if (NullCheck(_timeline, _object, _toValue, _duration, _startTime, _ease))
                return;

            // set scale of game object; accessor is 12
            AnimateObject(_timeline, _object, _toValue, _duration, _startTime, _ease, (int)AnimateAccessor.SCALE_XYZ);
        }

        public static void ScaleX(Timeline _timeline, SceneGraphObject _object, float _toValue, float _duration, float _startTime, TweenEquation _ease)
        {
            // Do null check on arguments
            if (NullCheck(_timeline, _object, _toValue, _duration, _startTime, _ease))
                return;

            // set scale of game object; accessor is 3
            AnimateObject(_timeline, _object, _toValue, _duration, _startTime, _ease, (int)AnimateAccessor.SCALE_X);
        }

        public static void ScaleY(Timeline _timeline, SceneGraphObject _object, float _toValue, float _duration, float _startTime, TweenEquation _ease)
        {
            // Do null check on arguments
            if (NullCheck(_timeline, _object, _toValue, _duration, _startTime, _ease))
                return;

            // set scale of game object; accessor is 4
            AnimateObject(_timeline, _object, _toValue, _duration, _startTime, _ease, (int)AnimateAccessor.SCALE_Y);
        }

        public static void ScaleZ(Timeline _timeline, SceneGraphObject _object, float _toValue, float _duration, float _startTime, TweenEquation _ease)
        {
            // Do null check on arguments
            if (NullCheck(_timeline, _object, _toValue, _duration, _startTime, _ease))
                return;

            // set scale of game object; accessor is 5
            AnimateObject(_timeline, _object, _toValue, _duration, _startTime, _ease, (int)AnimateAccessor.SCALE_Z);
        }
        
        public static void SetOpacity(Timeline _timeline, SceneGraphObject _object, float _opacity)
        {
            // Do null check on arguments
            if (NullCheck(_timeline, _object, _opacity))
                return;

            // set opacity of game object
            _timeline.Push(Tween.Set(_object, (int)AnimateAccessor.OPACITY).Target(_opacity));
        }

        public static void Opacity(Timeline _timeline, SceneGraphObject _object, float _toValue, float _duration, float _startTime, TweenEquation _ease)
        {
            // Do null check on arguments
            if (NullCheck(_timeline, _object, _toValue, _duration, _startTime, _ease))
                return;

            // set opacity of game object; accessor is 1
            AnimateObject(_timeline, _object, _toValue, _duration, _startTime, _ease, (int)AnimateAccessor.OPACITY);
        }


        public static void SetMorph(Timeline _timeline, SceneGraphObject _object, float _setValue)
        {
            // Do null check on arguments
            if (NullCheck(_timeline, _object, _setValue))
                return;

            // set morph value of game object
            _timeline.Push(Tween.Set(_object, (int)AnimateAccessor.MORPH).Target(_setValue));
        }

        public static void Morph(Timeline _timeline, SceneGraphObject _object, float _toValue, float _duration, float _startTime, TweenEquation _ease)
        {
            // Do null check on arguments
            if (NullCheck(_timeline, _object, _toValue, _duration, _startTime, _ease))
                return;

            // set morph value of game object; accessor is 16
            AnimateObject(_timeline, _object, _toValue, _duration, _startTime, _ease, (int)AnimateAccessor.MORPH);
        }

        public static void SetColor(Timeline _timeline, SceneGraphObject _object, Vector3 _color)
        {
            // Do null check on arguments
            if (NullCheck(_timeline, _object, _color))
                return;

            // set color of game object
            _timeline.Push(Tween.Set(_object, (int)AnimateAccessor.COLOR).Target(_color.X, _color.Y, _color.Z));
        }

        public static void Color(Timeline _timeline, SceneGraphObject _object, Vector3 _toValue, float _duration, float _startTime, TweenEquation _ease)
        {
            // Do null check on arguments
            if (NullCheck(_timeline, _object, _toValue, _duration, _startTime, _ease))
                return;

            // set color of game object; accessor is 2
            AnimateObject(_timeline, _object, _toValue, _duration, _startTime, _ease, (int)AnimateAccessor.COLOR);
        }

        public static void SetEnabled(Timeline _timeline, SceneGraphObject _object, float _enabled)
        {
            // Do null check on arguments
            if (NullCheck(_timeline, _object, _enabled))
                return;

            // set enabled state of game object
            _timeline.Push(Tween.Set(_object, (int)AnimateAccessor.ENABLED).Target(_enabled));
        }

        public static void Enabled(Timeline _timeline, SceneGraphObject _object, float _startTime, float _endTime)
        {
            // Do null check on arguments
            if (NullCheck(_timeline, _object, _startTime, _endTime))
                return;

            if (_startTime >= _endTime)
                _endTime = _startTime + .1f;

            // enable game object; accessor is 15
            _timeline.Push(Tween.Set(_object, (int)AnimateAccessor.ENABLED).Target(1).Delay(_startTime));
            _timeline.Push(Tween.Set(_object, (int)AnimateAccessor.ENABLED).Target(0).Delay(_endTime));
        }
        
        #region Helper Methods

        private static void AnimateObject(Timeline _timeline, SceneGraphObject _object, object _toValue, float _duration, float _startTime, TweenEquation _ease, int _tweenType)
        {
            // Do null check on arguments
            if (NullCheck(_timeline, _object, _toValue, _duration, _startTime, _ease, _tweenType))
                return;

            // check type of toValue
            if (_toValue is Vector3)
            {
                // convert object to vector 3
                var tempVector = (Vector3)_toValue;

                // set value of object based on tween type
                _timeline.Push(Tween.To(_object, (int)_tweenType, _duration).Target(tempVector.X, tempVector.Y, tempVector.Z).Ease(_ease).Delay(_startTime));
            }

            if (_toValue is float)
            {
                // convert object to scalar
                var tempScalar = (float)_toValue;

                // set value of object based on tween type
                _timeline.Push(Tween.To(_object, (int)_tweenType, _duration).Target(tempScalar).Ease(_ease).Delay(_startTime));
            }
        }
        
        private static bool NullCheck(params object[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == null)
                    return true;
            }

            return false;
        }
#endregion
    }
}
