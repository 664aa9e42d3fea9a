precision mediump float;
uniform sampler2D uTexture;
uniform vec4 uColor;
varying vec2 vTexCoord;

uniform sampler2D uLut;

// The colour through the filter's look-up table: 16 blue slices of 16x16 red and green, in a 4x4 grid.
vec4 lookUp(vec4 color)
{
    float blue = color.b * 15.0;
    vec2 slice1 = vec2(mod(floor(blue), 4.0), floor(floor(blue) / 4.0));
    vec2 slice2 = vec2(mod(ceil(blue), 4.0), floor(ceil(blue) / 4.0));
    vec2 redGreen = 0.5 / 64.0 + (0.25 - 1.0 / 64.0) * color.rg;
    vec3 color1 = texture2D(uLut, slice1 * 0.25 + redGreen).rgb;
    vec3 color2 = texture2D(uLut, slice2 * 0.25 + redGreen).rgb;
    return vec4(mix(color1, color2, fract(blue)), color.a);
}

void main()
{
    gl_FragColor = lookUp(texture2D(uTexture, vTexCoord) * uColor);
}
