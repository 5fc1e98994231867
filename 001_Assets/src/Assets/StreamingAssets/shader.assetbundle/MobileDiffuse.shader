Mobile/Diffuse
