-- Lua side of the LuaInterface stand-in: turns the error marker that a C# function returns into a
-- Lua error, and builds the metatables of the bindings.
local ERR = ...
local rawequal, rawset, error, setmetatable, tostring = rawequal, rawset, error, setmetatable, tostring

local function check(a, ...)
	if rawequal(a, ERR) then error((...), 2) end
	return a, ...
end

local H = {}

function H.wrap(f)
	return function(...) return check(f(...)) end
end

function H.class(cls, methods, getters, setters, base, basecls, tostr)
	local bi, bn = base and base.__index, base and base.__newindex
	local mt = {}
	mt.__index = function(o, k)
		local m = methods[k]
		if m ~= nil then return m end
		local g = getters[k]
		if g ~= nil then return g(o, k) end
		if bi then return bi(o, k) end
	end
	mt.__newindex = function(o, k, v)
		local s = setters[k]
		if s ~= nil then return s(o, k, v) end
		if getters[k] ~= nil then error("field " .. tostring(k) .. " is read-only", 2) end
		if bn then return bn(o, k, v) end
		error("field or property " .. tostring(k) .. " does not exist", 2)
	end
	mt.__eq = methods.__eq or (base and base.__eq)
	mt.__tostring = tostr
	for k, v in pairs(methods) do rawset(cls, k, v) end
	setmetatable(cls, {
		__index = function(t, k)
			local g = getters[k]
			if g ~= nil then return g(t, k) end
			if basecls then return basecls[k] end
		end,
		__newindex = function(t, k, v)
			local s = setters[k]
			if s ~= nil then return s(t, k, v) end
			rawset(t, k, v)
		end
	})
	return mt
end

return H
