precision mediump float;
uniform sampler2D uTexture;
uniform vec4 uColor;
uniform float uSmooth;
varying vec2 vTexCoord;

void main()
{
    float distance = texture2D(uTexture, vTexCoord).a;
    float alpha = smoothstep(0.5 - uSmooth, 0.5 + uSmooth, distance);
    gl_FragColor = vec4(uColor.rgb, uColor.a * alpha);
}
