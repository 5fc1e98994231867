Custom/GrayShader
