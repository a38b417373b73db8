/*
 * Fills the inherited RbtDa record with fixed torques, accelerations, angles, lengths and wrist
 * limits for one robot model, and sets its description text in _rbInfo. Only the constructor is
 * defined. The base constructor runs first, so these assignments replace anything it set for the
 * same fields.
 */
using System;
using RobotInterface;

namespace SELVATEC
{
    public class SELVATEC6700_LeanID_200_280_Robot : RobotCalc.RobotCalc
    {
        public SELVATEC6700_LeanID_200_280_Robot()
            : base ()
        {
            _rbInfo		= "SELVATEC 6700 -200/2.80 LeanID";
            RbtDa.L_tilthus	= 0.35;		// dm
            RbtDa.T5a_stat	= 1397.55222;	// Nm */
            RbtDa.T6b_stat	= 543.51324;	// Nm */
            RbtDa.T6c_stat	= 623.84733;	// Nm */
            RbtDa.Acc5a	= 20.0;		// rad/s2 */
            RbtDa.Acc6b	= 8.0;		// rad/s2 */
            RbtDa.Acc6c	= 11.0;		// rad/s2 */
            // Angles such as phi5, phi3, phi2a and phi2b are given in degrees, as their unit
            // comments say.
            RbtDa.phi5	= 45.0;		// grad */
            RbtDa.J0_xy	= 15.0;		// kgm2 */
            RbtDa.J0_z	= 15.0;		// kgm2 */
            RbtDa.T5a_acc	= 3424.57880382431;// Nm */
            RbtDa.T6b_acc	= 633.568348868672;// Nm */
            RbtDa.T6c_acc	= 840.257025568122;// Nm */
            RbtDa.phi3	= 14.0;	// grad */
            RbtDa.L3	= 1.1957590754413;	// m */
            RbtDa.T3_arm	= 1355.51803669964;	// Nm */
            RbtDa.T3_arm_limit	= 0.0;	// Nm */
            RbtDa.T3_max	= 5055.99357451976;		// Nm */
            RbtDa.L_uarm	= 1.28;		// m */
            RbtDa.phi2a	= 50.0; // grad */
            RbtDa.T2a_damp	= -5085.26438270919;	// Nm */
            RbtDa.T2a_arm	= 5481.30778788186;	// Nm */
            RbtDa.T2a_arm_limit = 0.0;	// Nm */
            RbtDa.T2a_max	= 6266.85847851751;		// Nm */
            RbtDa.phi2b	= -65.0; // grad */
            RbtDa.T2b_damp	= 6329.45387658198;	// Nm */
            RbtDa.T2b_arm	= -3600.92334491602;// Nm */
            RbtDa.T2b_arm_limit = 0.0;	// Nm */
            RbtDa.T2b_max	= 4191.9854312145;		// Nm */
            // T2_max repeats T2a_max, the larger of T2a_max (about 6266.86) and T2b_max (about
            // 4191.99), so it must be updated with them.
            RbtDa.T2_max = 6266.85847851751;	// Nm */
            RbtDa.J5_max = 250.0;		// grad */
            RbtDa.J6_max = 185.0;		// grad */
            RbtDa.THW_max	= 245.0;		//grad
            RbtDa.THW_min = 20.0;		//grad
            RbtDa.wrist_THW_max_0	= 0.0;	// grad */
            RbtDa.wrist_THW_max_5	= 0.0;	// grad */
            RbtDa.wrist_THW_max_20	= 0.0;	// grad */
            // Math.PI / 180.0 is one degree expressed in radians, about 0.01745; unlike the phi
            // fields, this value is not in degrees.
            RbtDa.wrist_phi_min	= Math.PI / 180.0;	// rad */
            RbtDa.wrist_Mmax_tilt	= 242.0;		// kgm */
            // The wrist tilt torques reuse values set earlier: wrist_T6_tilt equals T6b_stat and
            // wrist_T5_tilt equals T5a_stat.
            RbtDa.wrist_T6_tilt		= 543.51324	;// Nm */
            RbtDa.wrist_T5_tilt		= 1397.55222;	// Nm */
            RbtDa.wrist_T3_tilt		= 3700.47553782012	;// Nm */
            RbtDa.wrist_T2a_tilt	= 5733.95659482733	;// Nm */
            RbtDa.wrist_T2b_tilt	= 1463.45489954854;	// Nm */
            RbtDa.wrist_Mcent_max	= 1257.796998;	// Nm */
            // These equal T5a_acc and T6b_acc, so the two copies drift apart if only one is
            // changed.
            RbtDa.wrist_Tacc5_tilt	= 3424.57880382431;// Nm */
            RbtDa.wrist_Tacc6_tilt	= 633.568348868672;// Nm */
            // The 2.8 m reach matches the 2.80 in the _rbInfo text.
            RbtDa.wrist_reach	= 2.8;	// m */
            RbtDa.wrist_hast_ax1	= 100.0;		// grader */
            RbtDa.wrist_hast_procent	= 1.0;	// % */
            RbtDa.wrist_Jlimit_5	= 275.0;	// grad */
            RbtDa.wrist_Jlimit_6	= 250.0;	// grad */
            RbtDa.wrist_acc5_tilt	= 2.42;	// rad/s2 */
            RbtDa.wrist_acc6_tilt	= 2.0;	// rad/s2 */
            // wrist_phi2a and wrist_phi2b repeat phi2a and phi2b and should change together.
            RbtDa.wrist_phi2a	= 50.0;  // grad */
            RbtDa.wrist_phi2b	= -65.0; // grad */
            RbtDa.wrist_L3_2b	= 1.19543137904302;		// m */
            RbtDa.T4_stat	= 1417.17222;		// Nm */
            RbtDa.Lof_oarm	= 0.2;		// m */
        }
    }
}
