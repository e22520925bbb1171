using System;
using Teigha.Core;
using Teigha.TD;
using ImageGear.Core;

namespace ImageGear.Formats.CAD
{
    /// <summary>
    /// Editable copy of a drawing light. Values are read from the database light when it is
    /// constructed and written back in CustomUpdate.
    /// </summary>
    public class CADLight : CADEntity
    {
        public enum AttenuationModel
        {
            NONE,
            LINEAR,
            SQUARE
        }
        public enum LightType
        {
            POINT,
            DIRECTIONAL,
            SPOTLIGHT
        }

        private string _name;
        private AttenuationModel _attenuation;
        private LightType _type;
        private double[] _position;
        private double[] _direction;
        private double _intensity;
        private double _innerConeAngle;
        private double _outerConeAngle;
        private bool _enableShadows;
        private bool _enableLight;
        private byte _shadowSoftnessFactor;

        #region Private

        private static double Clamp(double value, double min = 0.0, double max = 1.0)
        {
            if (value < min) return min;
            if (value > max) return max;
            return value;
        }

        #endregion

        #region Internal

        internal CADLight(OdDbLight dbLight)
            :base(dbLight)
        {
            // These defaults apply only until the database values below overwrite them. If an
            // unlisted light type is read, the type stays DIRECTIONAL.
            _name = "";
            _type = LightType.DIRECTIONAL;
            _position = new double[3];
            _direction = new double[] { 0, 0, -1 };
            _intensity = 1.0;
            _innerConeAngle = 30.0;
            _outerConeAngle = 45.0;
            _enableLight = true;
            _shadowSoftnessFactor = 2;

            _name = dbLight.name();
            _enableLight = dbLight.isOn();
            // The cast assumes the numeric order NONE, LINEAR, SQUARE matches the library's
            // attenuation type values. Reordering the enum would change the mapping.
            _attenuation = (AttenuationModel)dbLight.lightAttenuation().attenuationType();
            var drawableType = dbLight.lightType();
            if (drawableType == OdGiDrawable.DrawableType.kPointLight)
                _type = LightType.POINT;
            else if (drawableType == OdGiDrawable.DrawableType.kSpotLight)
                _type = LightType.SPOTLIGHT;
            else if (drawableType == OdGiDrawable.DrawableType.kDistantLight)
                _type = LightType.DIRECTIONAL;
            _intensity = dbLight.intensity();
            _innerConeAngle = dbLight.hotspotAngle();
            _outerConeAngle = dbLight.falloffAngle();
            var shadows = dbLight.shadowParameters();
            _enableShadows = shadows.shadowsOn();
            _shadowSoftnessFactor = shadows.shadowMapSoftness();
            var colors = dbLight.lightColor();
            // The color lives in the base entity's Color array, with index 0 for red, 1 for green
            // and 2 for blue, and the Red, Green and Blue properties share it.
            Color[0] = colors.red();
            Color[1] = colors.green();
            Color[2] = colors.blue();
            var pos = dbLight.position();
            _position[0] = pos.x;
            _position[1] = pos.y;
            _position[2] = pos.z;
            var dir = dbLight.lightDirection();
            _direction[0] = dir.x;
            _direction[1] = dir.y;
            _direction[2] = dir.z;
        }

        internal protected override void CustomUpdate(OdDbEntity entity)
        {
            var dbLight = entity as OdDbLight;
            var attenuation = new OdGiLightAttenuation();
            attenuation.setAttenuationType((OdGiLightAttenuation.AttenuationType)Attenuation);
            var color = new OdCmColor();
            color.setRGB(Red, Green, Blue);
            // Shadow settings start from a copy of the existing ones, so parameters not exposed
            // here are kept.
            var shadow = new OdGiShadowParameters(dbLight.shadowParameters());
            shadow.setShadowsOn(EnableShadows);
            shadow.setShadowMapSoftness(ShadowSoftnessFactor);
            dbLight.setName(Name);
            dbLight.setOn(EnableLight);
            dbLight.setLightAttenuation(attenuation);
            dbLight.setLightColor(color);
            dbLight.setPosition(new OdGePoint3d(Position[0], Position[1], Position[2]));
            dbLight.setLightDirection(new OdGeVector3d(Direction[0], Direction[1], Direction[2]));
            dbLight.setIntensity(Intensity);
            // Hotspot and falloff are set together in one call, the inner cone then the outer
            // cone.
            dbLight.setHotspotAndFalloff(InnerConeAngle, OuterConeAngle);
            dbLight.setLayer(Layer);
            switch (Type)
            {
                case LightType.POINT:
                    dbLight.setLightType(OdGiDrawable.DrawableType.kPointLight);
                    break;
                case LightType.DIRECTIONAL:
                    dbLight.setLightType(OdGiDrawable.DrawableType.kDistantLight);
                    break;
                case LightType.SPOTLIGHT:
                    dbLight.setLightType(OdGiDrawable.DrawableType.kSpotLight);
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Gets or sets string containing the name of the light
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Gets or sets status of the light (on or off)
        /// </summary>
        public bool EnableLight
        {
            get { return _enableLight; }
            set { _enableLight = value; }
        }

        /// <summary>
        /// Gets or sets the light attenuation model
        /// </summary>
        public AttenuationModel Attenuation
        {
            get { return _attenuation; }
            set { _attenuation = value; }
        }

        /// <summary>
        /// Gets or sets the light type
        /// Type can acquire 3 values:
        /// -DistantLight     - distant light with only direction, no position
        /// -PointLight       - light with a position but no direction
        /// -SpotLight        - light with a position, direction, falloff and hotspot
        /// </summary>
        public LightType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Gets or sets the red component of the light color
        /// </summary>
        public byte Red
        {
            get { return Color[0]; }
            set { Color[0] = value; }
        }

        /// <summary>
        /// Gets or sets the green component of the light color
        /// </summary>
        public byte Green
        {
            get { return Color[1]; }
            set { Color[1] = value; }
        }
        
        /// <summary>
        /// Gets or sets the blue component of the light color
        /// </summary>
        public byte Blue
        {
            get { return Color[2]; }
            set { Color[2] = value; }
        }

        /// <summary>
        /// Gets or sets the current 3D position of the light
        /// </summary>
        public double[] Position
        {
            // The array itself is returned, so element writes by the caller change this light
            // without passing the length check.
            get { return _position; }
            set
            {
                // Exactly three components are required. A null value throws on Length before the
                // check is reached.
                if (value.Length != 3)
                    ImGearException.ThrowError(ImGearErrorCodes.CDPVALUE, "Invalid position vector");
                Array.Copy(value, _position, _position.Length);
            }
        }

        /// <summary>
        /// Gets or sets the vector representing the direction of light
        /// </summary>
        public double[] Direction
        {
            get { return _direction; }
            set
            {
                if (value.Length != 3)
                    ImGearException.ThrowError(ImGearErrorCodes.CDPVALUE, "Invalid direction vector");
                Array.Copy(value, _direction, _direction.Length);

                // The direction is stored as a unit vector, so (0, 0, 5) is kept as (0, 0, 1). A
                // zero-length vector is rejected, but only after it has already been copied in.
                double norm = Math.Sqrt(_direction[0] * _direction[0] + _direction[1] * _direction[1] + _direction[2] * _direction[2]);
                if (Math.Abs(norm) < Double.Epsilon)
                    ImGearException.ThrowError(ImGearErrorCodes.CDPVALUE, "Zero direction vector");

                _direction[0] /= norm;
                _direction[1] /= norm;
                _direction[2] /= norm;
            }
        }

        /// <summary>
        /// Gets or sets the intensity of the light
        /// </summary>
        public double Intensity
        {
            get { return _intensity; }
            set { _intensity = value; }
        }

        /// <summary>
        /// Gets or sets the angle of the inner cone of the light cast in radians.
        /// </summary>
        /// Angle is clamped between 0 and 160 degrees(2.79 radians).
        public double InnerConeAngle
        {
            get { return _innerConeAngle; }
            // 2.79253 radians is about 160 degrees. Values below 0 become 0 and values above the
            // limit become the limit.
            set { _innerConeAngle = Clamp(value,0,2.79253); }//160 deg
        }

        /// <summary>
        /// Gets or sets the angle of the outer cone of the light cast in radians
        /// </summary>
        /// Angle is clamped between 0 and 160 degrees(2.79 radians).
        public double OuterConeAngle
        {
            get { return _outerConeAngle; }
            set { _outerConeAngle = Clamp(value,0,2.79253); }//160 deg
        }

        /// <summary>
        /// Gets or sets whether shadows are enabled or disabled
        /// </summary>
        public bool EnableShadows
        {
            get { return _enableShadows; }
            set { _enableShadows = value; }
        }

        /// <summary>
        /// Gets or sets the shadow softness factor.
        /// </summary>
        public byte ShadowSoftnessFactor
        {
            get { return _shadowSoftnessFactor; }
            set { _shadowSoftnessFactor = value; }
        }
    }
}
