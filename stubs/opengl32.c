/* Stand-in for opengl32.dll, built as libopengl32.so: it renders nothing, and prints one line per
 * call with its arguments, so a run shows what the program drew. */
#include <stdint.h>
#include <stdio.h>

#define say(...) (printf(__VA_ARGS__), putchar('\n'), fflush(stdout))

void glColor4f(float r, float g, float b, float a) { say("glColor4f(%g, %g, %g, %g)", r, g, b, a); }

void glClear(uint32_t mask) { say("glClear(%#x)", mask); }

void glPushMatrix(void) { say("glPushMatrix()"); }

void glPopMatrix(void) { say("glPopMatrix()"); }

void glFlush(void) { say("glFlush()"); }

int32_t wglDeleteContext(uint32_t context) { say("wglDeleteContext(%#x)", context); return context != 0; }
