// The model classes raise PropertyChanged with the shared notices of JednostkaPola under the
// short name jq.
global using jq = DorvaTor.ModelSTD.COMMON.GLOBALS.JednostkaPola;
